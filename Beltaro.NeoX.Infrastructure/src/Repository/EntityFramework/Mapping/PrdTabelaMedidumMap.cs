/*
 * Maps PrdTabelaMedidum to the LX_PRD.PRD_TABELA_MEDIDA table. Its primary key is also the foreign
 * key of a one-to-one link, so each row takes its id from the row it extends.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdTabelaMedidumMap : IEntityTypeConfiguration<PrdTabelaMedidum>
{
    public void Configure(EntityTypeBuilder<PrdTabelaMedidum> builder)
    {
        builder.HasKey(e => e.IdTabelaMedidaAtributo).HasName("XPK_PRD_TABELA_MEDIDA");

        builder.ToTable("PRD_TABELA_MEDIDA", "LX_PRD");

        builder.HasIndex(e => e.IdAtributoDefinicao, "IX_ID_ATRIBUTO_DEFINICAO");

        builder.HasIndex(e => e.IdTabelaMedidaAtributo, "IX_ID_TABELA_MEDIDA_ATRIBUTO");

        // Keys are never generated on insert, because the value must match an existing parent row
        // through the one-to-one foreign key below.
        builder.Property(e => e.IdTabelaMedidaAtributo)
            .ValueGeneratedNever()
            .HasColumnName("ID_TABELA_MEDIDA_ATRIBUTO");
        builder.Property(e => e.IdAtributoDefinicao).HasColumnName("ID_ATRIBUTO_DEFINICAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        // With ClientSetNull, the database cascades nothing; EF only nulls the foreign key of
        // dependents it is already tracking.
        builder.HasOne(d => d.IdAtributoDefinicaoNavigation).WithMany(p => p.PrdTabelaMedida)
            .HasForeignKey(d => d.IdAtributoDefinicao)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_TABELA_MEDIDA_54EA0BD7");

        builder.HasOne(d => d.IdTabelaMedidaAtributoNavigation).WithOne(p => p.PrdTabelaMedidum)
            .HasForeignKey<PrdTabelaMedidum>(d => d.IdTabelaMedidaAtributo)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_TABELA_MEDIDA_B74C988A");
    }
}

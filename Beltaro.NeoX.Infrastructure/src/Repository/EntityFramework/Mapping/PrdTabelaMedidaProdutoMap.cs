/*
 * Maps PrdTabelaMedidaProduto onto LX_PRD.PRD_TABELA_MEDIDA_PRODUTO, whose rows carry a
 * measurement value and reference an attribute and a product measure, with an index on each of
 * those two keys.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdTabelaMedidaProdutoMap : IEntityTypeConfiguration<PrdTabelaMedidaProduto>
{
    public void Configure(EntityTypeBuilder<PrdTabelaMedidaProduto> builder)
    {
        builder.HasKey(e => e.IdTabelaMedidaAtributo)
            .HasName("XPK_PRD_TABELA_MEDIDA_PRODUTO");

        builder.ToTable("PRD_TABELA_MEDIDA_PRODUTO", "LX_PRD");

        builder.HasIndex(e => e.IdAtributo, "IX_ID_ATRIBUTO");

        builder.HasIndex(e => e.IdMedidaProduto, "IX_ID_MEDIDA_PRODUTO");

        // ValueGeneratedNever means the caller must set IdTabelaMedidaAtributo before inserting.
        // EF Core sends the value as given and never reads one back from the database.
        builder.Property(e => e.IdTabelaMedidaAtributo)
            .ValueGeneratedNever()
            .HasColumnName("ID_TABELA_MEDIDA_ATRIBUTO");
        builder.Property(e => e.IdAtributo).HasColumnName("ID_ATRIBUTO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdMedidaProduto).HasColumnName("ID_MEDIDA_PRODUTO");

        // numeric(9, 3) holds at most 999999.999. The 0 default applies when EF Core omits the
        // column because the property is at its CLR default.
        builder.Property(e => e.ValorMedida)
            .HasColumnType("numeric(9, 3)")
            .HasColumnName("VALOR_MEDIDA")
            .HasDefaultValueSql("((0))");

        // Both relationships use ClientSetNull, so deleting an attribute or product measure nulls
        // the key only on tracked rows, and the database does not cascade.
        builder.HasOne(d => d.IdAtributoNavigation)
            .WithMany(p => p.PrdTabelaMedidaProdutos)
            .HasForeignKey(d => d.IdAtributo)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_TABELA_MEDIDA__4D291DE7");

        builder.HasOne(d => d.IdMedidaProdutoNavigation)
            .WithMany(p => p.PrdTabelaMedidaProdutos)
            .HasForeignKey(d => d.IdMedidaProduto)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_TABELA_MEDIDA__A863442A");
    }
}

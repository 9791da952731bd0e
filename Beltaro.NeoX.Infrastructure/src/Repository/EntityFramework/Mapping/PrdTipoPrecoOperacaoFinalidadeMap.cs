/*
 * Maps the PrdTipoPrecoOperacaoFinalidade entity onto PRD_TIPO_PRECO_OPERACAO_FINALIDADE in the
 * LX_PRD schema. It names the key, the index and the columns, and links each row to one
 * IdOperacaoFinalidadeNavigation principal.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdTipoPrecoOperacaoFinalidadeMap : IEntityTypeConfiguration<PrdTipoPrecoOperacaoFinalidade>
{
    public void Configure(EntityTypeBuilder<PrdTipoPrecoOperacaoFinalidade> builder)
    {
        builder.HasKey(e => e.IdTipoPrecoOperacaoFinalidade).HasName("PK_LX_PRD.PRD_TIPO_PRECO_OPERACAO_FINALIDADE");

        builder.ToTable("PRD_TIPO_PRECO_OPERACAO_FINALIDADE", "LX_PRD");
        
        // A fill factor of 80 leaves about a fifth of each index leaf page free when the index is
        // built or rebuilt, so later inserts split pages less often.
        builder
            .HasIndex(e => e.IdOperacaoFinalidade, "IX_ID_OPERACAO_FINALIDADE")
            .HasFillFactor(80);

        builder.Property(e => e.IdTipoPrecoOperacaoFinalidade).HasColumnName("ID_TIPO_PRECO_OPERACAO_FINALIDADE");

        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        builder.Property(e => e.IdOperacaoFinalidade).HasColumnName("ID_OPERACAO_FINALIDADE");

        builder.Property(e => e.LxTipoPreco).HasColumnName("LX_TIPO_PRECO");
        
        // ClientSetNull makes EF null IdOperacaoFinalidade only on tracked rows when the principal
        // is deleted. The database constraint itself takes no action.
        builder
            .HasOne(d => d.IdOperacaoFinalidadeNavigation)
            .WithMany(p => p.PrdTipoPrecoOperacaoFinalidades)
            .HasForeignKey(d => d.IdOperacaoFinalidade)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_TIPO_PRECO_OPE_CEA79139");
    }
}

/*
 * Maps FinTipoPgtoOperacaoFinalidade onto LX_FIN.FIN_TIPO_PGTO_OPERACAO_FINALIDADE, a table whose
 * rows each hold three ids: LxIdTipoPgto, IdOperacaoFinalidade and IdFilialPfj. Only the key, the
 * column names and the indexes are configured; no relationship is declared here.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinTipoPgtoOperacaoFinalidadeMap : IEntityTypeConfiguration<FinTipoPgtoOperacaoFinalidade>
    {
        public void Configure(EntityTypeBuilder<FinTipoPgtoOperacaoFinalidade> builder)
        {
            builder.HasKey(e => e.IdTipoPgtoOperacaoFinalidade)
                .HasName("XPK_FIN_TIPO_PGTO_OPERACAO_FINALIDADE");

            builder.ToTable("FIN_TIPO_PGTO_OPERACAO_FINALIDADE", "LX_FIN");

            // Each id also has its own index, so a filter on any one of them can seek instead of
            // scanning.
            builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

            builder.HasIndex(e => e.IdOperacaoFinalidade, "IX_ID_OPERACAO_FINALIDADE");

            builder.HasIndex(e => e.LxIdTipoPgto, "IX_LX_ID_TIPO_PGTO");

            // Like the network-brand table, this composite index is marked unique, so the
            // same payment type, operation and branch trio cannot repeat.
            builder.HasIndex(e => new { e.LxIdTipoPgto, e.IdOperacaoFinalidade, e.IdFilialPfj }, "XAK1_FIN_TIPO_PGTO_OPERACAO_FINALIDADE")
                .IsUnique();

            // There is no ValueGeneratedNever here, so EF's convention applies and a numeric key
            // is treated as generated by the database on insert.
            builder.Property(e => e.IdTipoPgtoOperacaoFinalidade)
                .HasColumnName("ID_TIPO_PGTO_OPERACAO_FINALIDADE");
            builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
            builder.Property(e => e.IdOperacaoFinalidade).HasColumnName("ID_OPERACAO_FINALIDADE");
            builder.Property(e => e.LxIdTipoPgto).HasColumnName("LX_ID_TIPO_PGTO");
        }
    }
}

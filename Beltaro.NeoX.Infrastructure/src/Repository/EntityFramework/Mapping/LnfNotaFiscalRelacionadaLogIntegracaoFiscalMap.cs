/*
 * Maps the integration log entity to table LNF_NOTA_FISCAL_RELACIONADA_LOG_INTEGRACAO_FISCAL in
 * schema LX_LNF. It names the key, each column, an index and the foreign key that links each log
 * row to one fiscal integration record.
 */
#nullable disable
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfNotaFiscalRelacionadaLogIntegracaoFiscalMap : IEntityTypeConfiguration<LnfNotaFiscalRelacionadaLogIntegracaoFiscal>
{
    public void Configure(EntityTypeBuilder<LnfNotaFiscalRelacionadaLogIntegracaoFiscal> builder)
    {
        builder.HasKey(e => e.IdLnfNotaFiscalRelacionadaLogIntegracaoFiscal).HasName("XPK_LNF_NOTA_FISCAL_RELACIONADA_LOG_INTEGRACAO_FISCAL");

        builder.ToTable("LNF_NOTA_FISCAL_RELACIONADA_LOG_INTEGRACAO_FISCAL", "LX_LNF");

        // On SQL Server, a fill factor of 80 leaves about a fifth of each index page free when the
        // index is built.
        builder.HasIndex(e => e.IdIntegracaoFiscal, "IX_ID_INTEGRACAO_FISCAL").HasFillFactor(80);

        builder.Property(e => e.IdLnfNotaFiscalRelacionadaLogIntegracaoFiscal).HasColumnName("ID_LNF_NOTA_FISCAL_RELACIONADA_LOG_INTEGRACAO_FISCAL");
        builder.Property(e => e.DataCriacao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_CRIACAO");
        builder.Property(e => e.IdIntegracaoFiscal).HasColumnName("ID_INTEGRACAO_FISCAL");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // With no maximum length and IsUnicode(false), this column becomes varchar(max) on SQL
        // Server.
        builder.Property(e => e.Log)
            .IsUnicode(false)
            .HasColumnName("LOG");

        // ClientSetNull makes EF clear the foreign key only on log rows it is tracking when the
        // parent is deleted, and it sets no cascade on the database constraint.
        builder.HasOne(d => d.IdIntegracaoFiscalNavigation).WithMany(p => p.LnfNotaFiscalRelacionadaLogIntegracaoFiscals)
            .HasForeignKey(d => d.IdIntegracaoFiscal)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_RE_4E06C71B");
    }
}

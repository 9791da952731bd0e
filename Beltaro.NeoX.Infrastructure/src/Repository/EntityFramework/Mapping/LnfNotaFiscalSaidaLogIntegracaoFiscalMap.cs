/*
 * Configures the Entity Framework Core mapping of the log entity to table
 * LNF_NOTA_FISCAL_SAIDA_LOG_INTEGRACAO_FISCAL in schema LX_LNF, setting its key, index, column
 * names and types, and its link to the parent row through IdNotaFiscalSaida.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;


public class LnfNotaFiscalSaidaLogIntegracaoFiscalMap : IEntityTypeConfiguration<LnfNotaFiscalSaidaLogIntegracaoFiscal>
{
    public void Configure(EntityTypeBuilder<LnfNotaFiscalSaidaLogIntegracaoFiscal> builder)
    {
        builder.HasKey(e => e.IdLnfNotaFiscalSaidaLogIntegracaoFiscal).HasName("XPK_LNF_NOTA_FISCAL_SAIDA_LOG_INTEGRACAO_FISCAL");

        builder.ToTable("LNF_NOTA_FISCAL_SAIDA_LOG_INTEGRACAO_FISCAL", "LX_LNF");

        // A fill factor of 80 leaves about a fifth of each index page free on SQL Server, so
        // inserts cause fewer page splits.
        builder.HasIndex(e => e.IdNotaFiscalSaida, "IX_ID_NOTA_FISCAL_SAIDA").HasFillFactor(80);

        builder.Property(e => e.IdLnfNotaFiscalSaidaLogIntegracaoFiscal).HasColumnName("ID_LNF_NOTA_FISCAL_SAIDA_LOG_INTEGRACAO_FISCAL");
        builder.Property(e => e.DataCriacao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_CRIACAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdNotaFiscalSaida).HasColumnName("ID_NOTA_FISCAL_SAIDA");
        // Non-Unicode with no length set, so the text is stored as varchar(max) rather than
        // nvarchar.
        builder.Property(e => e.Log)
            .IsUnicode(false)
            .HasColumnName("LOG");

        // Many log rows can point to one parent, which exposes them as its
        // LnfNotaFiscalSaidaLogIntegracaoFiscals collection.
        builder.HasOne(d => d.IdNotaFiscalSaidaNavigation).WithMany(p => p.LnfNotaFiscalSaidaLogIntegracaoFiscals)
            .HasForeignKey(d => d.IdNotaFiscalSaida)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_SA_1D70BC68");
    }
}

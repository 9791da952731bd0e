/*
 * Maps LnfNotaFiscalSaidaFatura to table LNF_NOTA_FISCAL_SAIDA_FATURA in schema LX_LNF. Each bill
 * row hangs off one outgoing invoice and one party in the IdPfjSacado role. Both parents expose
 * the rows through a collection named LnfNotaFiscalSaidaFaturas. Percentage-style columns use a
 * fixed decimal type.
 */
#nullable disable
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfNotaFiscalSaidaFaturaMap : IEntityTypeConfiguration<LnfNotaFiscalSaidaFatura>
{
    public void Configure(EntityTypeBuilder<LnfNotaFiscalSaidaFatura> builder)
    {
        builder.HasKey(e => e.IdNotaFiscalFatura).HasName("XPK_LNF_NOTA_FISCAL_SAIDA_FATURA");

        builder.ToTable("LNF_NOTA_FISCAL_SAIDA_FATURA", "LX_LNF");

        // Each of the three foreign-key-like columns gets a separate index, and IdDocumentoTipo
        // has one even though no relationship is declared for it here.
        builder.HasIndex(e => e.IdDocumentoTipo, "IX_ID_DOCUMENTO_TIPO");

        builder.HasIndex(e => e.IdNotaFiscalSaida, "IX_ID_NOTA_FISCAL_SAIDA");

        builder.HasIndex(e => e.IdPfjSacado, "IX_ID_PFJ_SACADO");

        builder.Property(e => e.IdNotaFiscalFatura).HasColumnName("ID_NOTA_FISCAL_FATURA");
        // With no column type given, this column keeps the provider's default mapping for the
        // property's CLR type.
        builder.Property(e => e.DiasDescontoData).HasColumnName("DIAS_DESCONTO_DATA");
        builder.Property(e => e.IdDocumentoTipo).HasColumnName("ID_DOCUMENTO_TIPO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdNotaFiscalSaida).HasColumnName("ID_NOTA_FISCAL_SAIDA");
        builder.Property(e => e.IdPfjSacado).HasColumnName("ID_PFJ_SACADO");
        builder.Property(e => e.NumeroFatura)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("NUMERO_FATURA");
        builder.Property(e => e.ObsFatura)
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("OBS_FATURA");
        // numeric(7, 4) keeps four decimals and three integer digits, so values run from -999.9999
        // to 999.9999. For example, 12.5 is stored as 12.5000, and 1000 overflows on save.
        builder.Property(e => e.PorcDescontoAntecipacao)
            .HasColumnType("numeric(7, 4)")
            .HasColumnName("PORC_DESCONTO_ANTECIPACAO");
        builder.Property(e => e.PorcDescontoData)
            .HasColumnType("numeric(7, 4)")
            .HasColumnName("PORC_DESCONTO_DATA");
        builder.Property(e => e.PorcJurosAtraso)
            .HasColumnType("numeric(7, 4)")
            .HasColumnName("PORC_JUROS_ATRASO");
        builder.Property(e => e.PorcMultaAtraso)
            .HasColumnType("numeric(7, 4)")
            .HasColumnName("PORC_MULTA_ATRASO");

        // Neither relationship sets OnDelete, so deleting an invoice or a party follows EF's
        // convention for the foreign key's nullability.
        builder.HasOne(d => d.IdNotaFiscalSaidaNavigation).WithMany(p => p.LnfNotaFiscalSaidaFaturas)
            .HasForeignKey(d => d.IdNotaFiscalSaida)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_SA_48C68F39");

        builder.HasOne(d => d.IdPfjSacadoNavigation).WithMany(p => p.LnfNotaFiscalSaidaFaturas)
            .HasForeignKey(d => d.IdPfjSacado)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_SA_4CDC9BBD");
    }
}

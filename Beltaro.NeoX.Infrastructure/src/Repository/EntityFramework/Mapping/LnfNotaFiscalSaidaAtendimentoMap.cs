/*
 * Maps LnfNotaFiscalSaidaAtendimento to table LNF_NOTA_FISCAL_SAIDA_ATENDIMENTO in schema LX_LNF.
 * A row is keyed by an invoice and a service record together, and it belongs to one outgoing
 * invoice.
 */
#nullable disable
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfNotaFiscalSaidaAtendimentoMap : IEntityTypeConfiguration<LnfNotaFiscalSaidaAtendimento>
{
    public void Configure(EntityTypeBuilder<LnfNotaFiscalSaidaAtendimento> builder)
    {
        // The composite key is ordered invoice first, then IdAtendimento1, so a second row with
        // the same pair is rejected.
        builder.HasKey(e => new { e.IdNotaFiscalSaida, e.IdAtendimento1 }).HasName("XPK_LNF_NOTA_FISCAL_SAIDA_ATENDIMENTO");

        builder.ToTable("LNF_NOTA_FISCAL_SAIDA_ATENDIMENTO", "LX_LNF");

        builder.HasIndex(e => e.IdNotaFiscalSaida, "IX_ID_NOTA_FISCAL_SAIDA");

        builder.Property(e => e.IdNotaFiscalSaida).HasColumnName("ID_NOTA_FISCAL_SAIDA");
        builder.Property(e => e.IdAtendimento1).HasColumnName("ID_ATENDIMENTO1");
        // The limit is 19 varchar characters, enough for a formatted CNPJ of 18 characters.
        builder.Property(e => e.CpfCnpj)
            .HasMaxLength(19)
            .IsUnicode(false)
            .HasColumnName("CPF_CNPJ");
        builder.Property(e => e.DataAtendimento)
            .HasColumnType("datetime")
            .HasColumnName("DATA_ATENDIMENTO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // IsRequired makes NUMERO_ATENDIMENTO NOT NULL, so saving a null string fails. Values are
        // limited to 12 characters.
        builder.Property(e => e.NumeroAtendimento)
            .IsRequired()
            .HasMaxLength(12)
            .IsUnicode(false)
            .HasColumnName("NUMERO_ATENDIMENTO");

        // The parent invoice reaches these rows through LnfNotaFiscalSaidaAtendimentos.
        builder.HasOne(d => d.IdNotaFiscalSaidaNavigation).WithMany(p => p.LnfNotaFiscalSaidaAtendimentos)
            .HasForeignKey(d => d.IdNotaFiscalSaida)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_SA_CC30BF96");
    }
}

/*
 * Maps LnfNotaFiscalEntradaAtendimento to table LNF_NOTA_FISCAL_ENTRADA_ATENDIMENTO in schema
 * LX_LNF. Rows are keyed by the pair of entrada note id and ExIdAtendimento, and each row is tied
 * to its entrada note.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfNotaFiscalEntradaAtendimentoMap : IEntityTypeConfiguration<LnfNotaFiscalEntradaAtendimento>
{
    public void Configure(EntityTypeBuilder<LnfNotaFiscalEntradaAtendimento> builder)
    {
        // With this composite key, one entrada note can have many rows, but each ExIdAtendimento
        // appears at most once per note. Tracking a second entity with the same pair in one
        // context fails.
        builder.HasKey(e => new { e.IdNotaFiscalEntrada, e.ExIdAtendimento })
            .HasName("XPK_LNF_NOTA_FISCAL_ENTRADA_ATENDIMENTO");

        builder.ToTable("LNF_NOTA_FISCAL_ENTRADA_ATENDIMENTO", "LX_LNF");

        builder.HasIndex(e => e.IdNotaFiscalEntrada, "IX_ID_NOTA_FISCAL_ENTRADA");

        builder.Property(e => e.IdNotaFiscalEntrada).HasColumnName("ID_NOTA_FISCAL_ENTRADA");

        builder.Property(e => e.ExIdAtendimento).HasColumnName("EX_ID_ATENDIMENTO");

        builder.Property(e => e.CpfCnpj)
            .HasMaxLength(19)
            .IsUnicode(false)
            .HasColumnName("CPF_CNPJ");

        builder.Property(e => e.DataAtendimento)
            .HasColumnType("datetime")
            .HasColumnName("DATA_ATENDIMENTO");

        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        // NUMERO_ATENDIMENTO is NOT NULL and limited to 12 non-Unicode characters, while CPF_CNPJ
        // above may be null.
        builder.Property(e => e.NumeroAtendimento)
            .IsRequired()
            .HasMaxLength(12)
            .IsUnicode(false)
            .HasColumnName("NUMERO_ATENDIMENTO");

        // The foreign key is part of the primary key, so it cannot be null and the relationship is
        // required. By EF convention, deleting an entrada note therefore cascades to these rows.
        builder.HasOne(d => d.IdNotaFiscalEntradaNavigation).WithMany(p => p.LnfNotaFiscalEntradaAtendimentos)
            .HasForeignKey(d => d.IdNotaFiscalEntrada)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_EN_BDF9D72E");
    }
}

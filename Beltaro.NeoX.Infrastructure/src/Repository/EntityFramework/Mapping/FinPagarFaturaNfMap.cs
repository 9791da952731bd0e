/*
 * Maps FinPagarFaturaNf rows to LX_FIN.FIN_PAGAR_FATURA_NF and attaches each row to a
 * FinPagarFatura through IdPagarFatura; the parent reaches them through its FinPagarFaturaNfs
 * collection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinPagarFaturaNfMap : IEntityTypeConfiguration<FinPagarFaturaNf>
{
    public void Configure(EntityTypeBuilder<FinPagarFaturaNf> builder)
    {
        builder.HasKey(e => e.IdPagarFaturaNf).HasName("PK_LX_FIN.FIN_PAGAR_FATURA_NF");

        builder.ToTable("FIN_PAGAR_FATURA_NF", "LX_FIN");

        // Indexing the parent key supports fetching all rows of one fatura.
        builder.HasIndex(e => e.IdPagarFatura, "IX_ID_PAGAR_FATURA")
            .HasFillFactor(80);

        builder.Property(e => e.IdPagarFaturaNf).HasColumnName("ID_PAGAR_FATURA_NF");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdNotaFiscalEntrada).HasColumnName("ID_NOTA_FISCAL_ENTRADA");
        builder.Property(e => e.IdPagarFatura).HasColumnName("ID_PAGAR_FATURA");
        builder.Property(e => e.NfNumero).HasColumnName("NF_NUMERO");
        // NfSerie is varchar(5), which is wider than the three-character Serie on the fatura
        // itself.
        builder.Property(e => e.NfSerie)
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("NF_SERIE");

        // Cascade means that deleting a FinPagarFatura also deletes its rows here. It applies to
        // tracked entities in EF and also to the database constraint when EF creates it.
        builder.HasOne(d => d.IdPagarFaturaNavigation).WithMany(p => p.FinPagarFaturaNfs)
            .HasForeignKey(d => d.IdPagarFatura)
            .OnDelete(DeleteBehavior.Cascade)
            .HasConstraintName("FK_FIN_PAGAR_FATURA_N_62419ED9");
    }
}

/*
 * Maps LnfNotaFiscalCupomReferenciado to table LNF_NOTA_FISCAL_CUPOM_REFERENCIADO in schema
 * LX_LNF, with named key, indexes and columns. Each row links to a fiscal model, an entrada note
 * and a saida note. The delete rules differ: removing either note deletes its rows, while removing
 * a fiscal model only clears the key on rows the context is tracking.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfNotaFiscalCupomReferenciadoMap : IEntityTypeConfiguration<LnfNotaFiscalCupomReferenciado>
{
    public void Configure(EntityTypeBuilder<LnfNotaFiscalCupomReferenciado> builder)
    {
        builder.HasKey(e => e.IdNotaFiscalCupomReferenciado)
            .HasName("XPK_LNF_NOTA_FISCAL_CUPOM_REFERENCIADO");

        builder.ToTable("LNF_NOTA_FISCAL_CUPOM_REFERENCIADO", "LX_LNF");

        builder.HasIndex(e => e.IdModeloFiscal, "IX_ID_MODELO_FISCAL");

        // A fill factor of 95 leaves about 5% of each index leaf page free when the index is built
        // or rebuilt, which reduces page splits as new rows arrive.
        builder.HasIndex(e => e.IdNotaFiscalEntrada, "IX_ID_NOTA_FISCAL_ENTRADA")
            .HasFillFactor(95);

        builder.HasIndex(e => e.IdNotaFiscalSaida, "IX_ID_NOTA_FISCAL_SAIDA")
            .HasFillFactor(95);

        builder.Property(e => e.IdNotaFiscalCupomReferenciado).HasColumnName("ID_NOTA_FISCAL_CUPOM_REFERENCIADO");

        builder.Property(e => e.DataEmissaoCupom)
            .HasColumnType("datetime")
            .HasColumnName("DATA_EMISSAO_CUPOM");

        builder.Property(e => e.ExIdAtendimento).HasColumnName("EX_ID_ATENDIMENTO");

        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        builder.Property(e => e.IdModeloFiscal).HasColumnName("ID_MODELO_FISCAL");

        builder.Property(e => e.IdNotaFiscalEntrada).HasColumnName("ID_NOTA_FISCAL_ENTRADA");

        builder.Property(e => e.IdNotaFiscalSaida).HasColumnName("ID_NOTA_FISCAL_SAIDA");

        // Because a default SQL is set, EF leaves LX_TIPO_NF_RELACAO out of the INSERT when the
        // property holds its CLR default. For example, a new row left at 0 sends no value, and the
        // database stores its own 0.
        builder.Property(e => e.LxTipoNfRelacao)
            .HasDefaultValueSql("((0))")
            .HasColumnName("LX_TIPO_NF_RELACAO");

        builder.Property(e => e.NumeroCoo)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("NUMERO_COO");

        builder.Property(e => e.NumeroCupom)
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("NUMERO_CUPOM");

        // ClientSetNull: when a fiscal model is deleted, EF sets IdModeloFiscal to null only on
        // dependents it tracks. The database constraint takes no action itself, so untracked rows
        // that still reference the model make the delete fail.
        builder.HasOne(d => d.LcfModeloFiscal).WithMany(p => p.LnfNotaFiscalCupomReferenciados)
            .HasForeignKey(d => d.IdModeloFiscal)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_CU_69F1717C");

        // Cascade, as on the saida relationship below: deleting a note also deletes its
        // referenced-coupon rows.
        builder.HasOne(d => d.LnfNotaFiscalEntrada).WithMany(p => p.LnfNotaFiscalCupomReferenciados)
            .HasForeignKey(d => d.IdNotaFiscalEntrada)
            .OnDelete(DeleteBehavior.Cascade)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_CU_41B4DFC2");

        builder.HasOne(d => d.LnfNotaFiscalSaida).WithMany(p => p.LnfNotaFiscalCupomReferenciados)
            .HasForeignKey(d => d.IdNotaFiscalSaida)
            .OnDelete(DeleteBehavior.Cascade)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_CU_092B3615");
    }
}

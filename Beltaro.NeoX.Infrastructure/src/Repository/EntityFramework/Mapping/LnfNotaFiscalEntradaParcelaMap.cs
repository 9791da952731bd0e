/*
 * Configures how Entity Framework Core stores LnfNotaFiscalEntradaParcela in
 * LX_LNF.LNF_NOTA_FISCAL_ENTRADA_PARCELA, setting its key, an index, column names and SQL types,
 * and linking each row to the principal reached through IdNotaFiscalFatura.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfNotaFiscalEntradaParcelaMap : IEntityTypeConfiguration<LnfNotaFiscalEntradaParcela>
{
    public void Configure(EntityTypeBuilder<LnfNotaFiscalEntradaParcela> builder)
    {
        builder.HasKey(e => e.IdParcela).HasName("XPK_LNF_NOTA_FISCAL_ENTRADA_PARCELA");

        builder.ToTable("LNF_NOTA_FISCAL_ENTRADA_PARCELA", "LX_LNF");

        builder.HasIndex(e => e.IdNotaFiscalFatura, "IX_ID_NOTA_FISCAL_FATURA");

        builder.Property(e => e.IdParcela)
            .HasColumnName("ID_PARCELA");
        builder.Property(e => e.CodParcela)
            .HasMaxLength(3)
            .IsUnicode(false)
            .HasColumnName("COD_PARCELA");
        builder.Property(e => e.DataPagtoDesconto)
            .HasColumnType("datetime")
            .HasColumnName("DATA_PAGTO_DESCONTO");
        builder.Property(e => e.DataVencimento)
            .HasColumnType("datetime")
            .HasColumnName("DATA_VENCIMENTO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdNotaFiscalFatura).HasColumnName("ID_NOTA_FISCAL_FATURA");
        builder.Property(e => e.ValorDescontoData)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_DESCONTO_DATA");
        builder.Property(e => e.ValorParcela)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_PARCELA");

        builder.HasOne(d => d.IdNotaFiscalFaturaNavigation).WithMany(p => p.LnfNotaFiscalEntradaParcelas)
            .HasForeignKey(d => d.IdNotaFiscalFatura)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_EN_E1F793B0");
    }
}

/*
 * Maps the installment entity to table LX_LNF.LNF_NOTA_FISCAL_SAIDA_PARCELA, setting column names
 * and SQL types and linking each row to its parent through ID_NOTA_FISCAL_FATURA. EF Core calls
 * Configure once while it builds the model, not on every query.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfNotaFiscalSaidaParcelaMap : IEntityTypeConfiguration<LnfNotaFiscalSaidaParcela>
{
    public void Configure(EntityTypeBuilder<LnfNotaFiscalSaidaParcela> builder)
    {
        builder.HasKey(e => e.IdParcela).HasName(name: "XPK_LNF_NOTA_FISCAL_SAIDA_PARCELA");

        builder.ToTable(name: "LNF_NOTA_FISCAL_SAIDA_PARCELA", schema: "LX_LNF");

        // Fill factor 95 leaves about 5% of each leaf page empty when the index is built, which
        // cuts page splits as rows are added per parent; this option is SQL Server specific.
        builder.HasIndex(e => e.IdNotaFiscalFatura, name: "IX_ID_NOTA_FISCAL_FATURA").HasFillFactor(fillFactor: 95);

        builder.Property(e => e.IdParcela).HasColumnName(name: "ID_PARCELA");
        // Non-Unicode with length 3 gives varchar(3), so the database rejects a longer code on
        // save.
        builder.Property(e => e.CodParcela)
            .HasMaxLength(3)
            .IsUnicode(unicode: false)
            .HasColumnName(name: "COD_PARCELA");
        // The datetime type stores time in steps of about 3 ms, so finer fractions are rounded on
        // save.
        builder.Property(e => e.DataPagtoDesconto)
            .HasColumnType(typeName: "datetime")
            .HasColumnName(name: "DATA_PAGTO_DESCONTO");
        builder.Property(e => e.DataVencimento)
            .HasColumnType(typeName: "datetime")
            .HasColumnName(name: "DATA_VENCIMENTO");
        builder.Property(e => e.IdBeltaro).HasColumnName(name: "ID_BELTARO");
        builder.Property(e => e.IdNotaFiscalFatura).HasColumnName(name: "ID_NOTA_FISCAL_FATURA");
        // numeric(15, 2) allows thirteen integer digits and two decimals, so the largest value is
        // 9999999999999.99.
        builder.Property(e => e.ValorDescontoData)
            .HasColumnType(typeName: "numeric(15, 2)")
            .HasColumnName(name: "VALOR_DESCONTO_DATA");
        builder.Property(e => e.ValorParcela)
            .HasColumnType(typeName: "numeric(15, 2)")
            .HasColumnName(name: "VALOR_PARCELA");

        builder.HasOne(d => d.IdNotaFiscalFaturaNavigation).WithMany(p => p.LnfNotaFiscalSaidaParcelas)
            .HasForeignKey(d => d.IdNotaFiscalFatura)
            .HasConstraintName(name: "FK_LNF_NOTA_FISCAL_SA_55CD47A6");
    }
}

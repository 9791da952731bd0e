/*
 * Maps the tax-substitution movement entity to table LX_LNF.LNF_NOTA_FISCAL_ST_MOV. Each row ties
 * an outgoing invoice item to a balance record and holds rates, bases and amounts. The two
 * relationships differ in delete behaviour: the item link is only cleared in tracked entities,
 * while the balance link follows EF's convention.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfNotaFiscalStMovMap : IEntityTypeConfiguration<LnfNotaFiscalStMov>
{
    public void Configure(EntityTypeBuilder<LnfNotaFiscalStMov> builder)
    {
        // This string is only the name given to the primary key constraint, and the dot in it does
        // not refer to a schema.
        builder.HasKey(e => e.IdNotaFiscalStMov).HasName(name: "PK_LX_LNF.LNF_NOTA_FISCAL_ST_MOV");

        builder.ToTable(name: "LNF_NOTA_FISCAL_ST_MOV", schema: "LX_LNF");

        // Fill factor 80 leaves about a fifth of each leaf page empty, which gives more room for
        // inserts than the 95 used elsewhere. The same index name also appears on another table,
        // which SQL Server allows because index names only have to be unique within a table.
        builder.HasIndex(e => e.IdNotaFiscalItemSaida, name: "IX_ID_NOTA_FISCAL_ITEM_SAIDA").HasFillFactor(fillFactor: 80);

        builder.HasIndex(e => e.IdNotaFiscalStSaldo, name: "IX_ID_NOTA_FISCAL_ST_SALDO").HasFillFactor(fillFactor: 80);

        builder.Property(e => e.IdNotaFiscalStMov).HasColumnName(name: "ID_NOTA_FISCAL_ST_MOV");
        // numeric(8, 5) leaves three integer digits, so a rate of 18.00000 fits and the largest
        // value is 999.99999.
        builder.Property(e => e.AliquotaFcpSt)
            .HasColumnType(typeName: "numeric(8, 5)")
            .HasColumnName(name: "ALIQUOTA_FCP_ST");
        builder.Property(e => e.AliquotaSt)
            .HasColumnType(typeName: "numeric(8, 5)")
            .HasColumnName(name: "ALIQUOTA_ST");
        builder.Property(e => e.ExIdAtendimento).HasColumnName(name: "EX_ID_ATENDIMENTO");
        builder.Property(e => e.ExIdAtendimentoItem).HasColumnName(name: "EX_ID_ATENDIMENTO_ITEM");
        builder.Property(e => e.IdBeltaro).HasColumnName(name: "ID_BELTARO");
        builder.Property(e => e.IdNotaFiscalItemSaida).HasColumnName(name: "ID_NOTA_FISCAL_ITEM_SAIDA");
        builder.Property(e => e.IdNotaFiscalStSaldo).HasColumnName(name: "ID_NOTA_FISCAL_ST_SALDO");
        builder.Property(e => e.IndicaEstorno).HasColumnName(name: "INDICA_ESTORNO");
        // Quantity, bases and amounts all keep five decimals, with up to ten integer digits.
        builder.Property(e => e.QtdeItemMov)
            .HasColumnType(typeName: "numeric(15, 5)")
            .HasColumnName(name: "QTDE_ITEM_MOV");
        builder.Property(e => e.ValorBcFcpSt)
            .HasColumnType(typeName: "numeric(15, 5)")
            .HasColumnName(name: "VALOR_BC_FCP_ST");
        builder.Property(e => e.ValorBcIcmsSt)
            .HasColumnType(typeName: "numeric(15, 5)")
            .HasColumnName(name: "VALOR_BC_ICMS_ST");
        builder.Property(e => e.ValorFcpSt)
            .HasColumnType(typeName: "numeric(15, 5)")
            .HasColumnName(name: "VALOR_FCP_ST");
        builder.Property(e => e.ValorIcmsSt)
            .HasColumnType(typeName: "numeric(15, 5)")
            .HasColumnName(name: "VALOR_ICMS_ST");

        // ClientSetNull makes EF set IdNotaFiscalItemSaida to null on loaded movements when the
        // item is deleted. The database constraint takes no action, so rows that are not loaded
        // still block the delete.
        builder.HasOne(d => d.IdNotaFiscalItemSaidaNavigation).WithMany(p => p.LnfNotaFiscalStMovs)
            .HasForeignKey(d => d.IdNotaFiscalItemSaida)
            .OnDelete(deleteBehavior: DeleteBehavior.ClientSetNull)
            .HasConstraintName(name: "FK_LNF_NOTA_FISCAL_ST_BD663F7F");

        // No OnDelete is given, so EF picks the delete behaviour by convention, based on whether
        // IdNotaFiscalStSaldo is nullable.
        builder.HasOne(d => d.IdNotaFiscalStSaldoNavigation).WithMany(p => p.LnfNotaFiscalStMovs)
            .HasForeignKey(d => d.IdNotaFiscalStSaldo)
            .HasConstraintName(name: "FK_LNF_NOTA_FISCAL_ST_8049EA17");
    }
}

/*
 * Maps the pending-return balance entity to table LX_LNF.LNF_NOTA_FISCAL_SALDO_RETORNAR. Each row
 * points to an incoming invoice item and an outgoing invoice item and holds a quantity and a value
 * balance. Both foreign keys cascade on delete, so removing either item also removes its balance
 * rows.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfNotaFiscalSaldoRetornarMap : IEntityTypeConfiguration<LnfNotaFiscalSaldoRetornar>
{
    public void Configure(EntityTypeBuilder<LnfNotaFiscalSaldoRetornar> builder)
    {
        builder.HasKey(e => e.IdNotaFiscalSaldoRetornar).HasName(name: "XPK_LNF_NOTA_FISCAL_SALDO_RETORNAR");

        builder.ToTable(name: "LNF_NOTA_FISCAL_SALDO_RETORNAR", schema: "LX_LNF");

        // No fill factor is set on these indexes, so the server default applies.
        builder.HasIndex(e => e.IdNotaFiscalItemEntrada, name: "IX_ID_NOTA_FISCAL_ITEM_ENTRADA");

        builder.HasIndex(e => e.IdNotaFiscalItemSaida, name: "IX_ID_NOTA_FISCAL_ITEM_SAIDA");

        builder.Property(e => e.IdNotaFiscalSaldoRetornar).HasColumnName(name: "ID_NOTA_FISCAL_SALDO_RETORNAR");
        builder.Property(e => e.IdBeltaro).HasColumnName(name: "ID_BELTARO");
        builder.Property(e => e.IdNotaFiscalItemEntrada).HasColumnName(name: "ID_NOTA_FISCAL_ITEM_ENTRADA");
        builder.Property(e => e.IdNotaFiscalItemSaida).HasColumnName(name: "ID_NOTA_FISCAL_ITEM_SAIDA");
        builder.Property(e => e.LxPropriedadeStk).HasColumnName(name: "LX_PROPRIEDADE_STK");
        // Quantities keep five decimals and values keep two, so 12.34567 units fits in the
        // quantity column but would be rounded to 12.35 in the value column.
        builder.Property(e => e.QtdeSaldo)
            .HasColumnType(typeName: "numeric(15, 5)")
            .HasColumnName(name: "QTDE_SALDO");
        builder.Property(e => e.ValorSaldo)
            .HasColumnType(typeName: "numeric(15, 2)")
            .HasColumnName(name: "VALOR_SALDO");

        // Cascade deletes tracked dependents in EF and also sets ON DELETE CASCADE on the
        // constraint that migrations create, so rows are removed even when they are not loaded.
        builder.HasOne(d => d.IdNotaFiscalItemEntradaNavigation).WithMany(p => p.LnfNotaFiscalSaldoRetornars)
            .HasForeignKey(d => d.IdNotaFiscalItemEntrada)
            .OnDelete(deleteBehavior: DeleteBehavior.Cascade)
            .HasConstraintName(name: "FK_LNF_NOTA_FISCAL_SA_B8B8047B");

        builder.HasOne(d => d.IdNotaFiscalItemSaidaNavigation).WithMany(p => p.LnfNotaFiscalSaldoRetornars)
            .HasForeignKey(d => d.IdNotaFiscalItemSaida)
            .OnDelete(deleteBehavior: DeleteBehavior.Cascade)
            .HasConstraintName(name: "FK_LNF_NOTA_FISCAL_SA_C3D6FB7B");
    }
}

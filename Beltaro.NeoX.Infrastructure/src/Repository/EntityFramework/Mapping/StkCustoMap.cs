/*
 * Maps StkCusto onto table LX_STK.STK_CUSTO for Entity Framework Core, fixing the decimal
 * precision of each cost, quantity and value column and indexing lookups by IdFilialPfj, IdSku and
 * DataCusto. Each row links through IdFilialPfj and IdSku to parents that list it in StkCustos. It
 * also links through IdStkRomaneioCustoAnterior to a row whose
 * InverseIdStkRomaneioCustoAnteriorNavigation collection holds the rows that point at it.
 */
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using global::Beltaro.NeoX.Entity;

public class StkCustoMap : IEntityTypeConfiguration<StkCusto>
{
    public void Configure(EntityTypeBuilder<StkCusto> builder)
    {
        builder.HasKey(e => e.IdStkCusto).HasName("XPK_STK_CUSTO");

        builder.ToTable("STK_CUSTO", "LX_STK");

        // Column order matters here. This index serves filters on IdFilialPfj, on IdFilialPfj plus
        // IdSku, or on all three with a DataCusto range, but not on IdSku alone, which IX_ID_SKU
        // covers.
        builder.HasIndex(e => new { e.IdFilialPfj, e.IdSku, e.DataCusto }, "IX1001_STK_CUSTO");

        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ")
            .HasFillFactor(95);

        builder.HasIndex(e => e.IdSku, "IX_ID_SKU");

        builder.HasIndex(e => e.IdStkRomaneioCustoAnterior, "IX_ID_STK_ROMANEIO_CUSTO_ANTERIOR")
            .HasFillFactor(95);

        builder.Property(e => e.IdStkCusto)
            .HasColumnName("ID_STK_CUSTO");
        // The two cost columns keep six decimals while CustoUltimaEntrada and ValorSaldo keep two,
        // so 10.1234567 is stored as 10.123457 here but as 10.12 in those columns.
        builder.Property(e => e.CustoGerencial)
            .HasColumnType("numeric(15, 6)")
            .HasColumnName("CUSTO_GERENCIAL");
        builder.Property(e => e.CustoMedio)
            .HasColumnType("numeric(15, 6)")
            .HasColumnName("CUSTO_MEDIO");
        builder.Property(e => e.CustoUltimaEntrada)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("CUSTO_ULTIMA_ENTRADA");
        builder.Property(e => e.DataCusto)
            .HasColumnType("datetime")
            .HasColumnName("DATA_CUSTO");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdSku).HasColumnName("ID_SKU");
        builder.Property(e => e.IdStkRomaneioCustoAnterior).HasColumnName("ID_STK_ROMANEIO_CUSTO_ANTERIOR");
        builder.Property(e => e.LxOcorrenciaCusto)
            .HasColumnName("LX_OCORRENCIA_CUSTO");
        // QtdeSaldo keeps five decimals, the same scale as QtdeColetada on collection items.
        builder.Property(e => e.QtdeSaldo)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("QTDE_SALDO");
        builder.Property(e => e.ValorSaldo)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_SALDO");

        builder.HasOne(d => d.IdFilialPfjNavigation).WithMany(p => p.StkCustos)
            .HasForeignKey(d => d.IdFilialPfj)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_STK_CUSTO_BDCFE57F");

        builder.HasOne(d => d.IdSkuNavigation).WithMany(p => p.StkCustos)
            .HasForeignKey(d => d.IdSku)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_STK_CUSTO_F21B6DDB");

        // No OnDelete is set, so EF applies its default: Cascade if IdStkRomaneioCustoAnterior is
        // non-nullable, ClientSetNull if it is nullable.
        builder.HasOne(d => d.IdStkRomaneioCustoAnteriorNavigation).WithMany(p => p.InverseIdStkRomaneioCustoAnteriorNavigation)
            .HasForeignKey(d => d.IdStkRomaneioCustoAnterior)
            .HasConstraintName("FK_STK_CUSTO_ABDA0DE6");
    }
}

/*
 * EF Core mapping for the StkSaldoSku entity onto table LX_STK.STK_SALDO_SKU. It sets the key, the
 * column names and SQL types, the indexes and the three many-to-one links to SKU product, cost and
 * warehouse.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class StkSaldoSkuMap : IEntityTypeConfiguration<StkSaldoSku>
{
    public void Configure(EntityTypeBuilder<StkSaldoSku> builder)
    {
        // HasName only names the primary key constraint. The key column itself is mapped below.
        builder.HasKey(e => e.IdStkSaldoSku).HasName("XPK_STK_SALDO_SKU");

        builder.ToTable("STK_SALDO_SKU", "LX_STK");

        // A fill factor of 95 leaves about 5% free space in each index leaf page when the index is
        // built or rebuilt. HasFillFactor is a SQL Server provider option.
        builder.HasIndex(e => e.IdSku, "IX_ID_SKU").HasFillFactor(95);

        builder.HasIndex(e => e.IdStkCusto, "IX_ID_STK_CUSTO").HasFillFactor(95);

        builder.HasIndex(e => e.IdStkDeposito, "IX_ID_STK_DEPOSITO").HasFillFactor(95);

        // Uniqueness here also includes DATA_AJUSTE, so it is looser than XAK1 below, which
        // already allows only one row per ID_BELTARO, item and warehouse.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdSku, e.IdStkDeposito, e.DataAjuste }, "IX_RM_1_STK_SALDO_SKU").IsUnique();

        // This index has a lower fill factor of 80, which leaves about 20% free space per page.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdSku, e.IdStkDeposito }, "XAK1_STK_SALDO_SKU").IsUnique().HasFillFactor(80);

        builder.Property(e => e.IdStkSaldoSku).HasColumnName("ID_STK_SALDO_SKU");
        // All date columns use the older datetime SQL type rather than EF's default datetime2, so
        // values keep datetime's coarser precision.
        builder.Property(e => e.DataAjuste).HasColumnType("datetime").HasColumnName("DATA_AJUSTE");
        builder.Property(e => e.DataBloqueio).HasColumnType("datetime").HasColumnName("DATA_BLOQUEIO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdSku).HasColumnName("ID_SKU");
        builder.Property(e => e.IdStkCusto).HasColumnName("ID_STK_CUSTO");
        builder.Property(e => e.IdStkDeposito).HasColumnName("ID_STK_DEPOSITO");
        builder.Property(e => e.PrimeiraEntrada).HasColumnType("datetime").HasColumnName("PRIMEIRA_ENTRADA");
        builder.Property(e => e.PrimeiraSaida).HasColumnType("datetime").HasColumnName("PRIMEIRA_SAIDA");
        // numeric(15, 5) holds 10 digits before the decimal point and 5 after, so the largest
        // value is 9999999999.99999. The same type is used for every quantity and balance column.
        builder.Property(e => e.QtdeEntradaPendente).HasColumnType("numeric(15, 5)").HasColumnName("QTDE_ENTRADA_PENDENTE");
        builder.Property(e => e.QtdeEstoque).HasColumnType("numeric(15, 5)").HasColumnName("QTDE_ESTOQUE");
        builder.Property(e => e.QtdeSaidaPendente).HasColumnType("numeric(15, 5)").HasColumnName("QTDE_SAIDA_PENDENTE");
        builder.Property(e => e.UltimaEntrada).HasColumnType("datetime").HasColumnName("ULTIMA_ENTRADA");
        builder.Property(e => e.UltimaSaida).HasColumnType("datetime").HasColumnName("ULTIMA_SAIDA");
        builder.Property(e => e.SaldoBloqueado).HasColumnType("numeric(15, 5)").HasColumnName("SALDO_BLOQUEADO");

        // With ClientSetNull, the database constraint does not cascade. When a tracked SKU product
        // is deleted, EF sets IdSku to null only on the balance rows it has loaded.
        builder.HasOne(d => d.PrdSkuProduto).WithMany(p => p.StkSaldoSkus)
            .HasForeignKey(d => d.IdSku)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_STK_SALDO_SKU_92472F96");

        // No OnDelete is given, so EF applies its convention. That convention is cascade if
        // IdStkCusto is required and ClientSetNull if it is nullable.
        builder.HasOne(d => d.StkCusto).WithMany(p => p.StkSaldoSkus)
            .HasForeignKey(d => d.IdStkCusto)
            .HasConstraintName("FK_STK_SALDO_SKU_21FD7CEB");

        builder.HasOne(d => d.StkDeposito).WithMany(p => p.StkSaldoSkus)
            .HasForeignKey(d => d.IdStkDeposito)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_STK_SALDO_SKU_62C29996");
    }
}

/*
 * Maps one item line of an external stock balance batch to LX_STK.STK_SALDO_LOTE_ITEM_EXTERNO.
 * Each item belongs to a batch header through IdStkSaldoLoteExterno and may point to a stock
 * balance row through IdStkSaldoSku. It carries the external SKU code, the sent and received
 * quantities, a difference flag and an approval status byte. The four single-column indexes
 * support lookups by external code, SKU, batch and balance row.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DI = Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Mapping
{
    public class StkSaldoLoteItemExternoMap : IEntityTypeConfiguration<StkSaldoLoteItemExterno>
    {
        public void Configure(EntityTypeBuilder<StkSaldoLoteItemExterno> builder)
        {
            builder.HasKey(e => e.IdStkSaldoLoteItemExterno)
                .HasName("PK_STK_SALDO_LOTE_ITEM_EXTERNO");

            builder.ToTable("STK_SALDO_LOTE_ITEM_EXTERNO", "LX_STK");

            builder.HasIndex(e => e.CodSkuExterno).HasDatabaseName("IX_COD_SKU_EXTERNO");

            builder.HasIndex(e => e.IdSku).HasDatabaseName("IX_ID_SKU");

            builder.HasIndex(e => e.IdStkSaldoLoteExterno).HasDatabaseName("IX_ID_STK_SALDO_LOTE_EXTERNO");

            builder.HasIndex(e => e.IdStkSaldoSku).HasDatabaseName("IX_ID_STK_SALDO_SKU");

            builder.Property(e => e.IdStkSaldoLoteItemExterno).HasColumnName("ID_STK_SALDO_LOTE_ITEM_EXTERNO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdStkSaldoLoteExterno).HasColumnName("ID_STK_SALDO_LOTE_EXTERNO");

            builder.Property(e => e.DataSaldo).HasColumnName("DATA_SALDO");

            builder.Property(e => e.IdStkSaldoSku).HasColumnName("ID_STK_SALDO_SKU");

            builder.Property(e => e.IdSku).HasColumnName("ID_SKU");

            // IsRequired makes the column NOT NULL, and IsUnicode(false) with HasMaxLength(50)
            // gives varchar(50) on SQL Server, so non-ANSI characters are not preserved.
            builder.Property(e => e.CodSkuExterno)
                .IsRequired()
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("COD_SKU_EXTERNO");

            // numeric(15,5) keeps 10 integer digits and 5 decimals. For example, 12.345678 is
            // stored as 12.34568.
            builder.Property(e => e.QtdeEnviada).HasColumnName("QTDE_ENVIADA").HasColumnType("numeric(15,5)");

            builder.Property(e => e.QtdeRecebida).HasColumnName("QTDE_RECEBIDA").HasColumnType("numeric(15,5)");

            // When the flag is left at its CLR default, EF Core omits it from the INSERT and the
            // database default of false applies.
            builder.Property(e => e.IndicaDiff).HasColumnName("INDICA_DIFF").HasColumnType("bit").HasDefaultValue(false);

            // As with the batch header, the cast makes the default's type match the nullable byte
            // property, and a null value leads to a stored 0.
            builder.Property(e => e.LxStatusSaldoItemAprovacao).HasColumnName("LX_STATUS_SALDO_ITEM_APROVACAO").HasColumnType("tinyint").HasDefaultValue((byte?)0);

            builder.HasOne(d => d.IdStkSaldoLoteExternoNavigation).WithMany(p => p.StkSaldoLoteItemExterno)
                .HasForeignKey(d => d.IdStkSaldoLoteExterno)
                .HasConstraintName("FK_STK_SALDO_LOTE_ITEM_EXTERNO_3155E21A");

            builder.HasOne(d => d.IdStkSaldoSkuNavigation).WithMany(p => p.StkSaldoLoteItemExterno)
                .HasForeignKey(d => d.IdStkSaldoSku)
                .HasConstraintName("FK_STK_SALDO_LOTE_ITEM_EXTERNO_4A123CC1");
        }
    }
}

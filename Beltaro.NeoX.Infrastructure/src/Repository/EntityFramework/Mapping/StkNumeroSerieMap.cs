/*
 * Maps StkNumeroSerie onto LX_STK.STK_NUMERO_SERIE for Entity Framework Core. It sets indexes on
 * the SKU and saldo detalhe keys, a unique four-column key, and two links whose rows are listed
 * back in StkNumeroSeries collections.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class StkNumeroSerieMap : IEntityTypeConfiguration<StkNumeroSerie>
    {
        public void Configure(EntityTypeBuilder<StkNumeroSerie> builder)
        {

            builder.HasKey(e => e.IdStkNumeroSerie).HasName("XPK_STK_NUMERO_SERIE");

            builder.ToTable("STK_NUMERO_SERIE", "LX_STK");

            builder.HasIndex(e => e.IdSku, "IX_ID_SKU");

            builder.HasIndex(e => e.IdStkSaldoDetalhe, "IX_ID_STK_SALDO_DETALHE");

            // Uniqueness covers all four columns together. So one NumeroSerie may appear twice for
            // the same IdBeltaro and IdSku only when IdStkSaldoDetalhe differs.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdSku, e.NumeroSerie, e.IdStkSaldoDetalhe }, "XAK1_STK_NUMERO_SERIE").IsUnique();

            builder.Property(e => e.IdStkNumeroSerie)
                .HasColumnName("ID_STK_NUMERO_SERIE");
            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdSku)
                .HasColumnName("ID_SKU");
            builder.Property(e => e.IdStkSaldoDetalhe)
                .HasColumnName("ID_STK_SALDO_DETALHE");
            builder.Property(e => e.IndicaEmEstoque)
                .HasColumnName("INDICA_EM_ESTOQUE");
            // IsUnicode(false) with HasMaxLength(40) gives a NOT NULL varchar(40) column, so
            // characters outside the column's code page may not round-trip.
            builder.Property(e => e.NumeroSerie)
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(40)
                .HasColumnName("NUMERO_SERIE");

            // ClientSetNull nulls the foreign key only on tracked dependents when a SKU or saldo
            // detalhe is deleted, and it adds no database cascade.
            builder.HasOne(d => d.IdSkuNavigation).WithMany(p => p.StkNumeroSeries)
                .HasForeignKey(d => d.IdSku)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_STK_NUMERO_SERIE_6152B71C");

            builder.HasOne(d => d.IdStkSaldoDetalheNavigation).WithMany(p => p.StkNumeroSeries)
                .HasForeignKey(d => d.IdStkSaldoDetalhe)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_STK_NUMERO_SERIE_C6F78A9D");

        }
    }
}

/*
 * Maps LjvMetaVendedor to LJV_META_VENDEDOR in schema LX_LJV, tying each row to a daily
 * LjvMetaValor and to an IdVendedor, with PorcParticipacao as a high-precision decimal.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvMetaVendedorMap : IEntityTypeConfiguration<LjvMetaVendedor>
    {
        public void Configure(EntityTypeBuilder<LjvMetaVendedor> builder)
        {
            builder.HasKey(e => e.IdMetaVendedor)
                .HasName("XPK_LJV_META_VENDEDOR");

            builder.ToTable("LJV_META_VENDEDOR", "LX_LJV");

            // Each foreign key has its own index; XAK1 leads with IdBeltaro, so it does not serve
            // lookups by IdMetaValor alone.
            builder.HasIndex(e => e.IdMetaValor, "IX_ID_META_VALOR");

            builder.HasIndex(e => e.IdVendedor, "IX_ID_VENDEDOR");

            // Unique on (IdBeltaro, IdMetaValor, IdVendedor): a salesperson appears once per daily
            // value for a given IdBeltaro.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdMetaValor, e.IdVendedor }, "XAK1_LJV_META_VENDEDOR")
                .IsUnique();

            builder.Property(e => e.IdMetaVendedor)
                .HasColumnName("ID_META_VENDEDOR");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdMetaValor)
                .HasColumnName("ID_META_VALOR");

            builder.Property(e => e.IdVendedor)
                .HasColumnName("ID_VENDEDOR");

            // numeric(18, 10) allows eight digits before the point and ten after, so a quarter is
            // stored as 0.2500000000.
            builder.Property(e => e.PorcParticipacao)
                .HasColumnType("numeric(18, 10)")
                .HasColumnName("PORC_PARTICIPACAO");

            // No OnDelete is given here, so EF's default depends on whether IdMetaValor is
            // nullable; the IdVendedor relationship below uses ClientSetNull, clearing the key on
            // tracked rows instead of cascading.
            builder.HasOne(d => d.IdMetaValorNavigation)
                .WithMany(p => p.LjvMetaVendedors)
                .HasForeignKey(d => d.IdMetaValor)
                .HasConstraintName("FK_LJV_META_VENDEDOR_CE55B2C8");

            builder.HasOne(d => d.IdVendedorNavigation)
                .WithMany(p => p.LjvMetaVendedors)
                .HasForeignKey(d => d.IdVendedor)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LJV_META_VENDEDOR_2D5D1712");
        }
    }
}

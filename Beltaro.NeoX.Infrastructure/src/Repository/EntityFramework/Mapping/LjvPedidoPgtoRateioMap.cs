/*
 * Maps LjvPedidoPgtoRateio onto LX_LJV.LJV_PEDIDO_PGTO_RATEIO for EF Core. It adds indexed
 * many-to-one links to LjvPedidoPgto through IdPedidoPgto and to another parent through
 * IdPedidoEntrega, and both parents expose an LjvPedidoPgtoRateios collection. Each row carries a
 * percentage column and an amount column.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvPedidoPgtoRateioMap : IEntityTypeConfiguration<LjvPedidoPgtoRateio>
{
    public void Configure(EntityTypeBuilder<LjvPedidoPgtoRateio> builder)
    {
        builder.HasKey(e => e.IdPedidoPgtoRateio).HasName("XPK_LJV_PEDIDO_PGTO_RATEIO");

        builder.ToTable("LJV_PEDIDO_PGTO_RATEIO", "LX_LJV");

        builder.HasIndex(e => e.IdPedidoEntrega, "IX_ID_PEDIDO_ENTREGA");

        builder.HasIndex(e => e.IdPedidoPgto, "IX_ID_PEDIDO_PGTO");

        builder.Property(e => e.IdPedidoPgtoRateio)
                .ValueGeneratedNever()
                .HasColumnName("ID_PEDIDO_PGTO_RATEIO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdPedidoEntrega).HasColumnName("ID_PEDIDO_ENTREGA");
            builder.Property(e => e.IdPedidoPgto).HasColumnName("ID_PEDIDO_PGTO");
            // numeric(14, 10) leaves 4 integer digits and 10 decimals, with a maximum of
            // 9999.9999999999, so a value like 0.3333333333 keeps all ten places. A percentage
            // left at its CLR default gets the database default of 0.
            builder.Property(e => e.PorcentagemRateio)
                .HasColumnType("numeric(14, 10)")
                .HasColumnName("PORCENTAGEM_RATEIO")
                .HasDefaultValueSql("((0))");
            // This uses the same numeric(14, 2) scale as VALOR in LJV_PEDIDO_PGTO, so amounts are
            // stored to the cent.
            builder.Property(e => e.ValorRateio).HasColumnType("numeric(14, 2)").HasColumnName("VALOR_RATEIO");

        builder.HasOne(d => d.IdPedidoEntregaNavigation).WithMany(p => p.LjvPedidoPgtoRateios)
            .HasForeignKey(d => d.IdPedidoEntrega)
            .HasConstraintName("FK_LJV_PEDIDO_PGTO_RATEIO_D9F7CDD9");

        // ClientSetNull creates no cascade in the database. When a payment is deleted, EF only
        // clears IdPedidoPgto on rows it is tracking.
        builder.HasOne(d => d.IdPedidoPgtoNavigation).WithMany(p => p.LjvPedidoPgtoRateios)
            .HasForeignKey(d => d.IdPedidoPgto)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_PEDIDO_PGTO_RATEIO_813B2478");
    }
}

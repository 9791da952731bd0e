/*
 * Maps LjvPedidoEntregaListum onto LJV_PEDIDO_ENTREGA_LISTA in schema LX_LJV. Each row is a
 * delivery entry with an external order code, a delivery option, a status, the freight and the net
 * total, and it belongs to one order.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public partial class LjvPedidoEntregaListumMap : IEntityTypeConfiguration<LjvPedidoEntregaListum>
{
    public void Configure(EntityTypeBuilder<LjvPedidoEntregaListum> builder)
    {
        builder.HasKey(e => e.IdPedidoEntregaLista).HasName("XPK_LJV_PEDIDO_ENTREGA_LISTA");

        builder.ToTable("LJV_PEDIDO_ENTREGA_LISTA", "LX_LJV");

        // The database never generates this key, so callers assign IdPedidoEntregaLista themselves
        // before inserting.
        builder.Property(e => e.IdPedidoEntregaLista)
            .ValueGeneratedNever()
            .HasColumnName("ID_PEDIDO_ENTREGA_LISTA");
        builder.Property(e => e.AtualizadoOms).HasColumnName("ATUALIZADO_OMS");
        builder.Property(e => e.CodPedidoExterno)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("COD_PEDIDO_EXTERNO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPedido).HasColumnName("ID_PEDIDO");
        builder.Property(e => e.IdSeqEntrega).HasColumnName("ID_SEQ_ENTREGA");
        // No maximum length is set, so the column length comes from the provider's default for
        // non-Unicode strings.
        builder.Property(e => e.OpcaoEntrega)
            .IsUnicode(false)
            .HasColumnName("OPCAO_ENTREGA");
        builder.Property(e => e.StatusPedido).HasColumnName("STATUS_PEDIDO");
        // numeric(14, 2) keeps two decimal places and up to twelve digits before the point, the
        // same as VALOR_TOTAL_LIQUIDO below.
        builder.Property(e => e.ValorFrete)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_FRETE");
        builder.Property(e => e.ValorTotalLiquido)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_TOTAL_LIQUIDO");

        // ClientSetNull sets IdPedido to null on tracked delivery rows when their order is
        // deleted, and no cascade is configured in the database.
        builder.HasOne(d => d.IdPedidoNavigation).WithMany(p => p.LjvPedidoEntregaLista)
            .HasForeignKey(d => d.IdPedido)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_PEDIDO_ENTREGA_LISTA_029DFE28");

        OnConfigurePartial(builder);
    }

    partial void OnConfigurePartial(EntityTypeBuilder<LjvPedidoEntregaListum> builder);
}

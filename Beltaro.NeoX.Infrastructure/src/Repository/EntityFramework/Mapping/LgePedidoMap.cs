/*
 * Configures EF Core's mapping of one entity: its key, its table and schema, a column per
 * property, and two many-to-one links, one to the order's branch and one to its current status.
 * IdPedidoStatusAnterior is stored as a plain column with no relationship, so EF neither navigates
 * nor checks it.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Maps the purchase orders (LgePedido) onto LX_LGE.LGE_PEDIDO; the items are mapped by LgePedidoItemMap.
/// </summary>
public class LgePedidoMap : IEntityTypeConfiguration<LgePedido>
{
    public void Configure(EntityTypeBuilder<LgePedido> builder)
    {
        builder.HasKey(e => e.IdLgePedido);

        builder.ToTable("LGE_PEDIDO", "LX_LGE");

        builder.Property(e => e.IdLgePedido).HasColumnName("ID_LGE_PEDIDO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdFilialPedido).HasColumnName("ID_FILIAL_PEDIDO");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
        builder.Property(e => e.NumeroPedido).HasColumnName("NUMERO_PEDIDO");
        // Within this map only the supplier's order number is non-Unicode text, and it is not
        // marked required.
        builder.Property(e => e.NumPedidoFornecedor).IsUnicode(false).HasColumnName("NUM_PEDIDO_FORNECEDOR");
        builder.Property(e => e.IdPedidoStatus).HasColumnName("ID_PEDIDO_STATUS");
        builder.Property(e => e.IdPedidoStatusAnterior).HasColumnName("ID_PEDIDO_STATUS_ANTERIOR");
        builder.Property(e => e.DataPedido).HasColumnName("DATA_PEDIDO");
        builder.Property(e => e.QtdeTotalPedido).HasColumnName("QTDE_TOTAL_PEDIDO");
        builder.Property(e => e.QtdeTotalEntregar).HasColumnName("QTDE_TOTAL_ENTREGAR");
        builder.Property(e => e.ValorEntregarTotal).HasColumnName("VALOR_ENTREGAR_TOTAL");

        // WithMany() with no argument gives the branch no collection of orders. Both links use
        // ClientSetNull, so deleting a branch or a status through EF nulls the key on tracked
        // orders rather than deleting them.
        builder.HasOne(d => d.IdFilialPedidoNavigation).WithMany()
            .HasForeignKey(d => d.IdFilialPedido)
            .OnDelete(DeleteBehavior.ClientSetNull);

        builder.HasOne(d => d.IdPedidoStatusNavigation).WithMany(p => p.LgePedidos)
            .HasForeignKey(d => d.IdPedidoStatus)
            .OnDelete(DeleteBehavior.ClientSetNull);
    }
}

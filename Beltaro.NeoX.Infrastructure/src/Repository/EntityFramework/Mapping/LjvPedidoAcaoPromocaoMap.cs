/*
 * Maps LjvPedidoAcaoPromocao onto table LJV_PEDIDO_ACAO_PROMOCAO in schema LX_LJV. Each row is
 * linked to an order and to a campaign action, and the campaign, order and promotion columns are
 * indexed.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public partial class LjvPedidoAcaoPromocaoMap : IEntityTypeConfiguration<LjvPedidoAcaoPromocao>
{
    public void Configure(EntityTypeBuilder<LjvPedidoAcaoPromocao> builder)
    {
        builder.HasKey(e => e.IdPedidoAcaoPromocao).HasName("XPK_LJV_PEDIDO_ACAO_PROMOCAO");

        builder.ToTable("LJV_PEDIDO_ACAO_PROMOCAO", "LX_LJV");

        builder.HasIndex(e => e.IdAcaoCampanha, "IX_ID_ACAO_CAMPANHA");

        builder.HasIndex(e => e.IdPedido, "IX_ID_PEDIDO");

        builder.HasIndex(e => e.IdPromocao, "IX_ID_PROMOCAO");

        // ValueGeneratedNever means the application must set IdPedidoAcaoPromocao before
        // inserting, because EF Core does not expect the database to generate it.
        builder.Property(e => e.IdPedidoAcaoPromocao)
            .ValueGeneratedNever()
            .HasColumnName("ID_PEDIDO_ACAO_PROMOCAO");
        builder.Property(e => e.IdAcaoCampanha).HasColumnName("ID_ACAO_CAMPANHA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPedido).HasColumnName("ID_PEDIDO");
        builder.Property(e => e.IdPromocao).HasColumnName("ID_PROMOCAO");

        // No OnDelete is given here, so the delete behaviour of the campaign link follows EF
        // Core's convention for the nullability of IdAcaoCampanha.
        builder.HasOne(d => d.IdAcaoCampanhaNavigation).WithMany(p => p.LjvPedidoAcaoPromocaos)
            .HasForeignKey(d => d.IdAcaoCampanha)
            .HasConstraintName("FK_LJV_PEDIDO_ACAO_PR_28BF7989");

        // ClientSetNull clears IdPedido on tracked rows when their order is deleted, and no
        // cascade is configured in the database.
        builder.HasOne(d => d.IdPedidoNavigation).WithMany(p => p.LjvPedidoAcaoPromocaos)
            .HasForeignKey(d => d.IdPedido)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_PEDIDO_ACAO_PR_830ADD47");

        OnConfigurePartial(builder);
    }

    partial void OnConfigurePartial(EntityTypeBuilder<LjvPedidoAcaoPromocao> builder);
}

/*
 * Maps CrmFidPedidoResgateBrinde to LX_CRM.CRM_FID_PEDIDO_RESGATE_BRINDE, keyed by
 * IdPedidoResgateBrinde. Each row is tied to three parents through IdClienteFidelidade, IdLoja and
 * IdPremioBrinde. Each of these has its own index and a foreign key that does not cascade. The
 * three dates use SQL datetime, and the points total uses a fixed decimal type. OnConfigurePartial
 * runs last, so another part of the class can adjust the result.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public partial class CrmFidPedidoResgateBrindeMap : IEntityTypeConfiguration<Beltaro.NeoX.Entity.CrmFidPedidoResgateBrinde>
{
    public void Configure(EntityTypeBuilder<Beltaro.NeoX.Entity.CrmFidPedidoResgateBrinde> builder)
    {
        builder.HasKey(e => e.IdPedidoResgateBrinde)
            .HasName("XPK_CRM_FID_PEDIDO_RESGATE_BRINDE");

        builder.ToTable("CRM_FID_PEDIDO_RESGATE_BRINDE", "LX_CRM");

        // There is one index per foreign key column, so queries filtering by a single parent id
        // can use an index.
        builder.HasIndex(e => e.IdClienteFidelidade, "IX_ID_CLIENTE_FIDELIDADE");

        builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

        builder.HasIndex(e => e.IdPremioBrinde, "IX_ID_PREMIO_BRINDE");

        builder.Property(e => e.IdPedidoResgateBrinde).HasColumnName("ID_PEDIDO_RESGATE_BRINDE");
        // datetime stores values rounded to 1/300 second, so a DateTime read back can differ
        // slightly from the one that was saved.
        builder.Property(e => e.DataAlteracaoStatus)
            .HasColumnType("datetime")
            .HasColumnName("DATA_ALTERACAO_STATUS");
        builder.Property(e => e.DataFinalizacaoResgate)
            .HasColumnType("datetime")
            .HasColumnName("DATA_FINALIZACAO_RESGATE");
        builder.Property(e => e.DataSolicitacaoResgate)
            .HasColumnType("datetime")
            .HasColumnName("DATA_SOLICITACAO_RESGATE");
        builder.Property(e => e.IdClienteFidelidade).HasColumnName("ID_CLIENTE_FIDELIDADE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
        builder.Property(e => e.IdPremioBrinde).HasColumnName("ID_PREMIO_BRINDE");
        builder.Property(e => e.LxStatusPedidoResgateBrinde).HasColumnName("LX_STATUS_PEDIDO_RESGATE_BRINDE");
        builder.Property(e => e.QtdBrindes).HasColumnName("QTD_BRINDES");
        // numeric(14, 2) allows up to 12 digits before the point and 2 after, so the largest total
        // is 999999999999.99.
        builder.Property(e => e.QtdPontosTotal)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("QTD_PONTOS_TOTAL");

        // The database does not cascade here. A client with orders that EF is not tracking can't
        // be deleted, while tracked orders get IdClienteFidelidade set to null by EF.
        builder.HasOne(d => d.IdClienteFidelidadeNavigation).WithMany(p => p.CrmFidPedidoResgateBrindes)
            .HasForeignKey(d => d.IdClienteFidelidade)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_FID_PEDIDO_RES_9D6FC173");

        builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.CrmFidPedidoResgateBrindes)
            .HasForeignKey(d => d.IdLoja)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_FID_PEDIDO_RES_0067088B");

        // The same no-cascade rule holds for the store and prize links above. Removing a prize
        // that still has orders needs those orders handled first.
        builder.HasOne(d => d.IdPremioBrindeNavigation).WithMany(p => p.CrmFidPedidoResgateBrindes)
            .HasForeignKey(d => d.IdPremioBrinde)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_FID_PEDIDO_RES_00EAABB2");

        OnConfigurePartial(builder);
    }

    partial void OnConfigurePartial(EntityTypeBuilder<Beltaro.NeoX.Entity.CrmFidPedidoResgateBrinde> builder);
}

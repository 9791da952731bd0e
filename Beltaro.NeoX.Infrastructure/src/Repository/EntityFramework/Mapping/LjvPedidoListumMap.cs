/*
 * Maps the order-list entity onto table LJV_PEDIDO_LISTA in schema LX_LJV, giving each column its
 * database name, type and text limits. The row's key, IdPedido, is also its foreign key to the
 * order, so an order can have at most one list row and the two share the same ID value.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvPedidoListumMap : IEntityTypeConfiguration<LjvPedidoListum>
{
    public void Configure(EntityTypeBuilder<LjvPedidoListum> builder)
    {
        builder.HasKey(e => e.IdPedido).HasName("XPK_LJV_PEDIDO_LISTA");

        builder.ToTable("LJV_PEDIDO_LISTA", "LX_LJV");

        builder.HasIndex(e => e.IdPedido, "IX_ID_PEDIDO");

        // The application must set IdPedido before saving, taking the value from the owning order;
        // EF never expects the database to generate it.
        builder.Property(e => e.IdPedido)
            .ValueGeneratedNever()
            .HasColumnName("ID_PEDIDO");
        builder.Property(e => e.DataEvento)
            .HasColumnType("datetime")
            .HasColumnName("DATA_EVENTO");
        builder.Property(e => e.DataVigencia)
            .HasColumnType("datetime")
            .HasColumnName("DATA_VIGENCIA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IndicaListaPublica).HasColumnName("INDICA_LISTA_PUBLICA");
        // Required non-Unicode text of at most 60 characters; the two name columns below allow
        // 100, and only the first of them is required.
        builder.Property(e => e.LocalEvento)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("LOCAL_EVENTO");
        builder.Property(e => e.LxTipoLista).HasColumnName("LX_TIPO_LISTA");
        builder.Property(e => e.MensagemConvite)
            .IsUnicode(false)
            .HasColumnName("MENSAGEM_CONVITE");
        builder.Property(e => e.Nome1Lista)
            .IsRequired()
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("NOME1_LISTA");
        builder.Property(e => e.Nome2Lista)
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("NOME2_LISTA");
        builder.Property(e => e.PermiteAdicionarItem).HasColumnName("PERMITE_ADICIONAR_ITEM");
        // The database does not cascade an order's deletion to this row, so the list row must be
        // removed first or deleting the order fails on this foreign key.
        builder.HasOne(d => d.IdPedidoNavigation).WithOne(p => p.LjvPedidoListum)
            .HasForeignKey<LjvPedidoListum>(d => d.IdPedido)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_PEDIDO_LISTA_E9FBB7BA");
    }
}

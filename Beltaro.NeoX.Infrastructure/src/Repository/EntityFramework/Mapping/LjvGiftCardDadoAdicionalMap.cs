/*
 * Maps LjvGiftCardDadoAdicional onto LJV_GIFT_CARD_DADO_ADICIONAL in LX_LJV. Each row points at a
 * parent through IdGiftCardTransacao and is listed in that parent's LjvGiftCardDadoAdicionals
 * collection.
 */
#nullable disable
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvGiftCardDadoAdicionalMap : IEntityTypeConfiguration<Beltaro.NeoX.Entity.LjvGiftCardDadoAdicional>
{
    public void Configure(EntityTypeBuilder<Beltaro.NeoX.Entity.LjvGiftCardDadoAdicional> builder)
    {
        builder.HasKey(e => e.IdGiftCardDadoAdicional).HasName("XPK_LJV_GIFT_CARD_DADO_ADICIONAL");

        builder.ToTable("LJV_GIFT_CARD_DADO_ADICIONAL", "LX_LJV");

        // An index on the foreign key lets one IdGiftCardTransacao's rows be read without a table
        // scan.
        builder.HasIndex(e => e.IdGiftCardTransacao, "IX_ID_GIFT_CARD_TRANSACAO");

        builder.Property(e => e.IdGiftCardDadoAdicional)
            .HasColumnName("ID_GIFT_CARD_DADO_ADICIONAL");
        builder.Property(e => e.Codigo).HasColumnName("CODIGO");
        builder.Property(e => e.IdGiftCardTransacao).HasColumnName("ID_GIFT_CARD_TRANSACAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.Obrigatorio).HasColumnName("OBRIGATORIO");
        builder.Property(e => e.TamanhoMaximo).HasColumnName("TAMANHO_MAXIMO");
        builder.Property(e => e.TamanhoMinimo).HasColumnName("TAMANHO_MINIMO");
        // Texto, Tipo and Valor are optional non-Unicode strings; Tipo is limited to 2 characters
        // and the other two to 100.
        builder.Property(e => e.Texto)
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("TEXTO");
        builder.Property(e => e.Tipo)
            .HasMaxLength(2)
            .IsUnicode(false)
            .HasColumnName("TIPO");
        builder.Property(e => e.Valor)
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("VALOR");

        // With ClientSetNull, deleting a tracked parent makes EF Core set IdGiftCardTransacao to
        // null on the tracked child rows. The database constraint itself takes no action, so
        // children that are not loaded make the delete fail.
        builder.HasOne(d => d.IdGiftCardTransacaoNavigation).WithMany(p => p.LjvGiftCardDadoAdicionals)
            .HasForeignKey(d => d.IdGiftCardTransacao)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_GIFT_CARD_DADO_42424A01");
    }
}

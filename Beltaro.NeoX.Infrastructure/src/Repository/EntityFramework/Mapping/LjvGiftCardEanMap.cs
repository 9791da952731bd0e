/*
 * Maps LjvGiftCardEan onto LJV_GIFT_CARD_EAN in LX_LJV. Each row is tied to a parent through
 * IdGiftCardParceiro and listed in that parent's LjvGiftCardEans collection.
 */
#nullable disable
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvGiftCardEanMap : IEntityTypeConfiguration<Beltaro.NeoX.Entity.LjvGiftCardEan>
{
    public void Configure(EntityTypeBuilder<Beltaro.NeoX.Entity.LjvGiftCardEan> builder)
    {
        builder.HasKey(e => e.IdLjvGiftCardEan).HasName("XPK_LJV_GIFT_CARD_EAN");

        builder.ToTable("LJV_GIFT_CARD_EAN", "LX_LJV");

        builder.HasIndex(e => e.IdGiftCardParceiro, "IX_ID_GIFT_CARD_PARCEIRO");

        builder.Property(e => e.IdLjvGiftCardEan)
            .HasColumnName("ID_LJV_GIFT_CARD_EAN");
        // This and the other properties mapped by column name alone get their column types and
        // nullability inferred from their CLR types.
        builder.Property(e => e.AtivacaoSemValor).HasColumnName("ATIVACAO_SEM_VALOR");
        builder.Property(e => e.CodTipoCartao)
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("COD_TIPO_CARTAO");
        // CodigoEan is the only property here marked required: a null code fails on save, and the
        // column holds at most 20 characters.
        builder.Property(e => e.CodigoEan)
            .IsRequired()
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("CODIGO_EAN");
        builder.Property(e => e.DescEan)
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("DESC_EAN");
        builder.Property(e => e.IdGiftCardParceiro).HasColumnName("ID_GIFT_CARD_PARCEIRO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdServicoParceiro).HasColumnName("ID_SERVICO_PARCEIRO");
        builder.Property(e => e.ResgateDesconto).HasColumnName("RESGATE_DESCONTO");
        builder.Property(e => e.ResgateSemValor).HasColumnName("RESGATE_SEM_VALOR");

        // With ClientSetNull, deleting a tracked parent nulls IdGiftCardParceiro on the tracked
        // EAN rows only. The database constraint takes no action, so rows that are not loaded
        // block the delete.
        builder.HasOne(d => d.IdGiftCardParceiroNavigation).WithMany(p => p.LjvGiftCardEans)
            .HasForeignKey(d => d.IdGiftCardParceiro)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_GIFT_CARD_EAN_8F1C0639");
    }
}

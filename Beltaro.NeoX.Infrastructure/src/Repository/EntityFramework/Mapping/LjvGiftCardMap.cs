/*
 * Maps LjvGiftCard onto LJV_GIFT_CARD in LX_LJV and ties each card to a parent through
 * IdGiftCardParceiro, listing it in the parent's LjvGiftCards collection. LjvGiftCardEanMap hangs
 * its rows off the same IdGiftCardParceiro column name and uses the same delete rule.
 */
#nullable disable
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvGiftCardMap : IEntityTypeConfiguration<Beltaro.NeoX.Entity.LjvGiftCard>
{
    public void Configure(EntityTypeBuilder<Beltaro.NeoX.Entity.LjvGiftCard> builder)
    {
        builder.HasKey(e => e.IdGiftCard).HasName("XPK_LJV_GIFT_CARD");

        builder.ToTable("LJV_GIFT_CARD", "LX_LJV");

        builder.HasIndex(e => e.IdGiftCardParceiro, "IX_ID_GIFT_CARD_PARCEIRO");

        // This unique index means a second card saved with an existing NumeroCartao is rejected by
        // the database. The index also serves lookups by card number.
        builder.HasIndex(e => e.NumeroCartao, "XAK1_LJV_GIFT_CARD").IsUnique();

        builder.Property(e => e.IdGiftCard)
            .HasColumnName("ID_GIFT_CARD");
        // DataCadastro is stored with the datetime column type; no default value is configured
        // here.
        builder.Property(e => e.DataCadastro)
            .HasColumnType("datetime")
            .HasColumnName("DATA_CADASTRO");
        builder.Property(e => e.IdGiftCardParceiro).HasColumnName("ID_GIFT_CARD_PARCEIRO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdServicoParceiro).HasColumnName("ID_SERVICO_PARCEIRO");
        builder.Property(e => e.NomeServicoParceiro)
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("NOME_SERVICO_PARCEIRO");
        // NumeroCartao is required and capped at 30 characters, while NumeroCartaoCompleto below
        // is optional and allows up to 50.
        builder.Property(e => e.NumeroCartao)
            .IsRequired()
            .HasMaxLength(30)
            .IsUnicode(false)
            .HasColumnName("NUMERO_CARTAO");
        builder.Property(e => e.NumeroCartaoCompleto)
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasColumnName("NUMERO_CARTAO_COMPLETO");
        // TipoCartao and TipoOperacao are short optional codes of at most 5 non-Unicode
        // characters.
        builder.Property(e => e.TipoCartao)
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("TIPO_CARTAO");
        builder.Property(e => e.TipoOperacao)
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("TIPO_OPERACAO");

        // With ClientSetNull, deleting a tracked parent sets IdGiftCardParceiro to null on the
        // tracked cards. The database does not cascade, so any untracked card that still
        // references the parent makes the delete fail.
        builder.HasOne(d => d.IdGiftCardParceiroNavigation).WithMany(p => p.LjvGiftCards)
            .HasForeignKey(d => d.IdGiftCardParceiro)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_GIFT_CARD_687AED20");
    }
}

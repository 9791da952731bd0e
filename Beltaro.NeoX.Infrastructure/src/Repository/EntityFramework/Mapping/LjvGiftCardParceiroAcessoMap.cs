/*
 * Maps the gift card partner access entity onto table LJV_GIFT_CARD_PARCEIRO_ACESSO in schema
 * LX_LJV for Entity Framework Core. Configure runs when this configuration is applied to the
 * model. It sets the key, two indexes, the column names and the two foreign keys that tie each
 * access row to a partner and to a store.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvGiftCardParceiroAcessoMap : IEntityTypeConfiguration<LjvGiftCardParceiroAcesso>
{
    public void Configure(EntityTypeBuilder<LjvGiftCardParceiroAcesso> builder)
    {
        // Naming the key constraint keeps the model's name in line with the database's primary
        // key.
        builder.HasKey(e => e.IdParceiroAcesso).HasName("XPK_LJV_GIFT_CARD_PARCEIRO_ACESSO");

        builder.ToTable("LJV_GIFT_CARD_PARCEIRO_ACESSO", "LX_LJV");

        builder.HasIndex(e => e.IdGiftCardParceiro, "IX_ID_GIFT_CARD_PARCEIRO");

        builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

        builder.Property(e => e.IdParceiroAcesso).HasColumnName("ID_PARCEIRO_ACESSO");
        // IsUnicode(false) with HasMaxLength(60) gives a non-Unicode column of at most 60
        // characters. The same shape is used for the login and password columns below.
        builder.Property(e => e.CodigoLojista)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("CODIGO_LOJISTA");
        builder.Property(e => e.IdGiftCardParceiro).HasColumnName("ID_GIFT_CARD_PARCEIRO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.LoginAcesso)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("LOGIN_ACESSO");
        builder.Property(e => e.SenhaAcesso)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("SENHA_ACESSO");

        // With ClientSetNull, deleting a tracked partner sets IdGiftCardParceiro to null only on
        // access rows already loaded. Nothing cascades in the database.
        builder.HasOne(d => d.IdGiftCardParceiroNavigation).WithMany(p => p.LjvGiftCardParceiroAcessos)
            .HasForeignKey(d => d.IdGiftCardParceiro)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_GIFT_CARD_PARC_55948D8F");

        // This follows the same delete rule for the store link, but through IdLoja.
        builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.LjvGiftCardParceiroAcessos)
            .HasForeignKey(d => d.IdLoja)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_GIFT_CARD_PARC_4ADFFF3C");
    }
}

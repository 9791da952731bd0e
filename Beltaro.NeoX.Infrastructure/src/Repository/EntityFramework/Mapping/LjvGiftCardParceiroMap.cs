/*
 * Maps the gift card partner entity onto table LJV_GIFT_CARD_PARCEIRO in schema LX_LJV. It sets
 * the key, the column names and the string limits. The link from a partner to its access rows is
 * set up from the other side in LjvGiftCardParceiroAcessoMap, so no relationship is configured
 * here.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvGiftCardParceiroMap : IEntityTypeConfiguration<LjvGiftCardParceiro>
{
    public void Configure(EntityTypeBuilder<LjvGiftCardParceiro> builder)
    {
        builder.HasKey(e => e.IdGiftCardParceiro).HasName("XPK_LJV_GIFT_CARD_PARCEIRO");

        builder.ToTable("LJV_GIFT_CARD_PARCEIRO", "LX_LJV");

        builder.Property(e => e.IdGiftCardParceiro).HasColumnName("ID_GIFT_CARD_PARCEIRO");
        builder.Property(e => e.CodigoLojistaPadrao)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("CODIGO_LOJISTA_PADRAO");
        // IsRequired makes ENDERECO_SERVICO a NOT NULL column of up to 250 non-Unicode characters,
        // the widest string in either map.
        builder.Property(e => e.EnderecoServico)
            .IsRequired()
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("ENDERECO_SERVICO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.LoginAcessoPadrao)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("LOGIN_ACESSO_PADRAO");
        // This column gets no length or Unicode setting, so its store type follows EF's
        // conventions for the property's CLR type.
        builder.Property(e => e.LxGiftCardParceiro).HasColumnName("LX_GIFT_CARD_PARCEIRO");
        builder.Property(e => e.NomeParceiro)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("NOME_PARCEIRO");
        // The default password column has the same 60-character non-Unicode limit as SENHA_ACESSO
        // on the access table.
        builder.Property(e => e.SenhaAcessoPadrao)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("SENHA_ACESSO_PADRAO");
    }
}

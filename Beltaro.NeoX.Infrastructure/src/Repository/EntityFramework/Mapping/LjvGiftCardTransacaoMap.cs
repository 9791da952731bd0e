/*
 * Configures EF Core's mapping of one transaction row: a named primary key, five named indexes on
 * the foreign keys, column names and SQL types, and five many-to-one links. Besides its own type,
 * time, value and confirmation flag, a row keeps the code and time of an original transaction. It
 * also holds a return code and message, an authorization code and time, a card status and two NSU
 * values.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvGiftCardTransacaoMap : IEntityTypeConfiguration<LjvGiftCardTransacao>
{
    public void Configure(EntityTypeBuilder<LjvGiftCardTransacao> builder)
    {
        // HasName gives the primary key constraint a fixed name instead of EF's default PK_ name.
        builder.HasKey(e => e.IdGiftCardTransacao).HasName("XPK_LJV_GIFT_CARD_TRANSACAO");

        builder.ToTable("LJV_GIFT_CARD_TRANSACAO", "LX_LJV");

        // Each HasIndex names its index explicitly; the five indexes cover the foreign keys used
        // by the relationships at the end of Configure.
        builder.HasIndex(e => e.IdAtendimento, "IX_ID_ATENDIMENTO");

        builder.HasIndex(e => e.IdCrmPfj, "IX_ID_CRM_PFJ");

        builder.HasIndex(e => e.IdGiftCard, "IX_ID_GIFT_CARD");

        builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

        builder.HasIndex(e => e.IdVendedor, "IX_ID_VENDEDOR");

        builder.Property(e => e.IdGiftCardTransacao).HasColumnName("ID_GIFT_CARD_TRANSACAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdGiftCard).HasColumnName("ID_GIFT_CARD");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
        builder.Property(e => e.IdVendedor).HasColumnName("ID_VENDEDOR");
        builder.Property(e => e.IdCrmPfj).HasColumnName("ID_CRM_PFJ");
        builder.Property(e => e.IdAtendimento).HasColumnName("ID_ATENDIMENTO");
        builder.Property(e => e.NumeroAtendimento)
            .IsRequired()
            .IsUnicode(false)
            .HasColumnName("NUMERO_ATENDIMENTO");
        builder.Property(e => e.LxTipoTransacao).HasColumnName("LX_TIPO_TRANSACAO");
        // The three date-time columns are forced to datetime instead of the provider's default
        // type for DateTime.
        builder.Property(e => e.DataHoraTransacao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_HORA_TRANSACAO");
        // numeric(14, 2) keeps two decimals and up to twelve integer digits, so the largest
        // storable value is 999999999999.99.
        builder.Property(e => e.ValorTransacao)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_TRANSACAO");
        builder.Property(e => e.CodigoTransacaoOriginal)
            .IsUnicode(false)
            .HasColumnName("CODIGO_TRANSACAO_ORIGINAL");
        builder.Property(e => e.DataHoraTransacaoOriginal)
            .HasColumnType("datetime")
            .HasColumnName("DATA_HORA_TRANSACAO_ORIGINAL");
        builder.Property(e => e.CodigoRetorno).HasColumnName("CODIGO_RETORNO");
        builder.Property(e => e.MensagemRetorno)
            .IsUnicode(false)
            .HasColumnName("MENSAGEM_RETORNO");
        builder.Property(e => e.CodigoAutorizacao)
            .IsUnicode(false)
            .HasColumnName("CODIGO_AUTORIZACAO");
        builder.Property(e => e.DataHoraAutorizacao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_HORA_AUTORIZACAO");
        builder.Property(e => e.TransacaoConfirmada).HasColumnName("TRANSACAO_CONFIRMADA");
        builder.Property(e => e.StatusCartao).HasColumnName("STATUS_CARTAO");
        builder.Property(e => e.Nsu)
            .IsUnicode(false)
            .HasColumnName("NSU");
        // NsuHost is required while Nsu is not, so a row cannot be saved without NsuHost even when
        // Nsu is null.
        builder.Property(e => e.NsuHost)
            .IsRequired()
            .IsUnicode(false)
            .HasColumnName("NSU_HOST");
        builder.Property(e => e.ProtocoloOffline)
            .IsUnicode(false)
            .HasColumnName("PROTOCOLO_OFFLINE");

        // The atendimento, customer, store and seller links set no OnDelete, so each gets EF's
        // default for the nullability of its key property; the gift card link is the only one set
        // to ClientSetNull.
        builder.HasOne(d => d.IdAtendimentoNavigation).WithMany()
            .HasForeignKey(d => d.IdAtendimento);

        builder.HasOne(d => d.IdCrmPfjNavigation).WithMany()
            .HasForeignKey(d => d.IdCrmPfj);

        builder.HasOne(d => d.IdGiftCardNavigation).WithMany(p => p.LjvGiftCardTransacaos)
            .HasForeignKey(d => d.IdGiftCard)
            .OnDelete(DeleteBehavior.ClientSetNull);

        builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.LjvGiftCardTransacaos)
            .HasForeignKey(d => d.IdLoja);

        builder.HasOne(d => d.IdVendedorNavigation).WithMany()
            .HasForeignKey(d => d.IdVendedor);
    }
}

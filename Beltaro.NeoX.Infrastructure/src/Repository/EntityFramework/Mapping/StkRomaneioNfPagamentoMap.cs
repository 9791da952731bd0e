/*
 * Maps the payment rows of a romaneio invoice to table STK_ROMANEIO_NF_PAGAMENTO in schema LX_STK
 * for EF Core, which calls Configure once while it builds the model. It sets the key, explicit
 * column names, string lengths and decimal precision. It links each payment to one romaneio, whose
 * StkRomaneioNfPagamentos collection holds that romaneio's payments.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class StkRomaneioNfPagamentoMap : IEntityTypeConfiguration<StkRomaneioNfPagamento>
    {
        public void Configure(EntityTypeBuilder<StkRomaneioNfPagamento> builder)
        {
            // The key is given the database's own constraint name, so migrations compare against
            // it and do not generate EF's default name.
            builder.HasKey(e => e.IdStkRomaneioNfPagamento).HasName("PK__STK_ROMA__0A4D9B84850821E5");

            builder.ToTable("STK_ROMANEIO_NF_PAGAMENTO", "LX_STK");

            builder.Property(e => e.IdStkRomaneioNfPagamento).HasColumnName("ID_STK_ROMANEIO_NF_PAGAMENTO");
            // IsUnicode(false) maps the string to varchar rather than nvarchar on SQL Server, and
            // 14 characters fit an unformatted CNPJ of 14 digits.
            builder.Property(e => e.CnpjCredenciadoraCartao)
                .HasMaxLength(14)
                .IsUnicode(false)
                .HasColumnName("CNPJ_CREDENCIADORA_CARTAO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdStkRomaneio).HasColumnName("ID_STK_ROMANEIO");
            builder.Property(e => e.LxBandeiraOperadoraCartao)
                .IsRequired()
                .HasMaxLength(2)
                .IsUnicode(false)
                .HasColumnName("LX_BANDEIRA_OPERADORA_CARTAO");
            builder.Property(e => e.LxFormaPagamentoNfe)
                .IsRequired()
                .HasMaxLength(2)
                .IsUnicode(false)
                .HasColumnName("LX_FORMA_PAGAMENTO_NFE");
            builder.Property(e => e.LxTipoIntegracaoPagamentoCartao).HasColumnName("LX_TIPO_INTEGRACAO_PAGAMENTO_CARTAO");
            builder.Property(e => e.NumeroAutorizacaoCartao)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("NUMERO_AUTORIZACAO_CARTAO");
            // numeric(15, 2) keeps 13 integer digits and 2 decimals, so a payment of 1234.567 is
            // stored as 1234.57.
            builder.Property(e => e.ValorPagamento)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_PAGAMENTO");
            builder.Property(e => e.ValorTroco)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_TROCO");

            // With ClientSetNull, deleting a tracked romaneio makes EF set IdStkRomaneio to null
            // on payments that are already loaded instead of deleting them, and no cascade is set
            // up in the database.
            builder.HasOne(d => d.IdStkRomaneioNavigation).WithMany(p => p.StkRomaneioNfPagamentos)
                .HasForeignKey(d => d.IdStkRomaneio)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__STK_ROMAN__VALOR__48501604");
        }
    }
}

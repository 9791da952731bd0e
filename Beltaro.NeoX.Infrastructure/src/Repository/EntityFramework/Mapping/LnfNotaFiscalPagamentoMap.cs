using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LnfNotaFiscalPagamentoMap : IEntityTypeConfiguration<LnfNotaFiscalPagamento>
    {
        public void Configure(EntityTypeBuilder<LnfNotaFiscalPagamento> builder)
        {

            builder.HasKey(e => e.IdLnfNotaFiscalPagamento)
                .HasName("PK_LX_LNF.LNF_NOTA_FISCAL_PAGAMENTO");

            builder.ToTable("LNF_NOTA_FISCAL_PAGAMENTO", "LX_LNF");

            builder.HasIndex(e => e.IdNotaFiscalEntrada, "IX_ID_NOTA_FISCAL_ENTRADA")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdNotaFiscalSaida, "IX_ID_NOTA_FISCAL_SAIDA")
                .HasFillFactor(80);

            builder.Property(e => e.IdLnfNotaFiscalPagamento).HasColumnName("ID_LNF_NOTA_FISCAL_PAGAMENTO");

            builder.Property(e => e.CnpjCredenciadoraCartao)
                .HasMaxLength(14)
                .IsUnicode(false)
                .HasColumnName("CNPJ_CREDENCIADORA_CARTAO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdNotaFiscalEntrada).HasColumnName("ID_NOTA_FISCAL_ENTRADA");

            builder.Property(e => e.IdNotaFiscalSaida).HasColumnName("ID_NOTA_FISCAL_SAIDA");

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

            builder.Property(e => e.ValorPagamento)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_PAGAMENTO");

            builder.Property(e => e.ValorTroco)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_TROCO");

            builder.HasOne(d => d.LnfNotaFiscalEntrada)
                .WithMany(p => p.LnfNotaFiscalPagamentos)
                .HasForeignKey(d => d.IdNotaFiscalEntrada)
                .OnDelete(DeleteBehavior.Cascade)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_PA_EA1BE917");

            builder.HasOne(d => d.LnfNotaFiscalSaida)
                .WithMany(p => p.LnfNotaFiscalPagamentos)
                .HasForeignKey(d => d.IdNotaFiscalSaida)
                .OnDelete(DeleteBehavior.Cascade)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_PA_D5E3288D");
        }
    }
}

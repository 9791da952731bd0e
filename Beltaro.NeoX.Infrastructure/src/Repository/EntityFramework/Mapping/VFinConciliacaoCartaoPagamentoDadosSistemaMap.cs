/*
 * Maps the keyless VFinConciliacaoCartaoPagamentoDadosSistema type onto the view
 * V_FIN_CONCILIACAO_CARTAO_PAGAMENTO_DADOS_SISTEMA in schema LX_FIN, so it can be queried but not
 * tracked or saved. It sets column names, SQL types, lengths and fixed widths for each property.
 * It shares many columns with the DadosArquivo view mapping, and adds EMISSAO, SITUACAO and the
 * network payment dates. Several shared columns differ there in width, type or nullability, so
 * values should be normalized before the two are matched.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class VFinConciliacaoCartaoPagamentoDadosSistemaMap : IEntityTypeConfiguration<VFinConciliacaoCartaoPagamentoDadosSistema>
    {
        public void Configure(EntityTypeBuilder<VFinConciliacaoCartaoPagamentoDadosSistema> builder)
        {
            builder.HasNoKey();

            builder.ToView("V_FIN_CONCILIACAO_CARTAO_PAGAMENTO_DADOS_SISTEMA", "LX_FIN");

            // Authorization codes here are at most twelve characters, against twenty in the
            // DadosArquivo view.
            builder.Property(e => e.CodigoAutorizacao)
                .HasMaxLength(12)
                .IsUnicode(false)
                .HasColumnName("CODIGO_AUTORIZACAO");

            builder.Property(e => e.CodigoFilial)
                .HasMaxLength(18)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("CODIGO_FILIAL");

            builder.Property(e => e.DataPagamentoRede)
                .HasColumnType("datetime")
                .HasColumnName("DATA_PAGAMENTO_REDE");

            builder.Property(e => e.DataPrevisaoPagamentoRede)
                .HasColumnType("datetime")
                .HasColumnName("DATA_PREVISAO_PAGAMENTO_REDE");

            // This column is date here but datetime in the DadosArquivo view, so only the calendar
            // day is kept for comparison.
            builder.Property(e => e.DataVencimentoPagamento)
                .HasColumnType("date")
                .HasColumnName("DATA_VENCIMENTO_PAGAMENTO");

            // Unlike in the DadosArquivo view, the card brand and network columns here are marked
            // required, so EF Core expects them never to be null.
            builder.Property(e => e.DescTefBandeira)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_TEF_BANDEIRA");

            builder.Property(e => e.DescTefRede)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_TEF_REDE");

            builder.Property(e => e.Emissao)
                .HasColumnType("date")
                .HasColumnName("EMISSAO");

            builder.Property(e => e.Id).HasColumnName("ID");

            // char(5): a shorter code such as a two-character value comes back padded with three
            // trailing spaces.
            builder.Property(e => e.IdCodTefBandeira)
                .IsRequired()
                .HasMaxLength(5)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("ID_COD_TEF_BANDEIRA");

            builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.LxCodTefRede)
                .IsRequired()
                .HasMaxLength(5)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("LX_COD_TEF_REDE");

            builder.Property(e => e.NomeFilial)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("NOME_FILIAL");

            // NSU values here allow up to 35 characters, while the DadosArquivo view allows 15.
            builder.Property(e => e.NsuRede)
                .HasMaxLength(35)
                .IsUnicode(false)
                .HasColumnName("NSU_REDE");

            // PARCELA is a required string of at most three characters here, so an installment
            // such as 12 fits but 1000 would not.
            builder.Property(e => e.Parcela)
                .IsRequired()
                .HasMaxLength(3)
                .IsUnicode(false)
                .HasColumnName("PARCELA");

            builder.Property(e => e.Situacao)
                .IsRequired()
                .HasMaxLength(9)
                .IsUnicode(false)
                .HasColumnName("SITUACAO");

            builder.Property(e => e.SituacaoConciliacao)
                .IsRequired()
                .HasMaxLength(25)
                .IsUnicode(false)
                .HasColumnName("SITUACAO_CONCILIACAO");

            // numeric(14, 2) allows 12 digits before the point, so the largest value is
            // 999999999999.99, one digit fewer than VALOR_LIQUIDO and the DadosArquivo
            // VALOR_BRUTO.
            builder.Property(e => e.ValorBruto)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR_BRUTO");

            builder.Property(e => e.ValorLiquido)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_LIQUIDO");
        }
    }
}

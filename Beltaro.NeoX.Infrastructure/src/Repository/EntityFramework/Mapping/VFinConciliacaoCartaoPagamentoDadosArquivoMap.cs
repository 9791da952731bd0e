/*
 * Maps the keyless VFinConciliacaoCartaoPagamentoDadosArquivo type onto the view
 * V_FIN_CONCILIACAO_CARTAO_PAGAMENTO_DADOS_ARQUIVO in schema LX_FIN, giving each property its
 * column name, SQL type, length and fixed width. The type has no key and targets a view, so EF
 * Core can only query it: rows are not tracked, and SaveChanges does not insert, update or delete
 * them. Its columns parallel the DadosSistema view mapping, but several widths, types and
 * nullability settings differ, so code that compares the two should not assume equal formats.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class VFinConciliacaoCartaoPagamentoDadosArquivoMap : IEntityTypeConfiguration<VFinConciliacaoCartaoPagamentoDadosArquivo>
    {
        public void Configure(EntityTypeBuilder<VFinConciliacaoCartaoPagamentoDadosArquivo> builder)
        {
            // Without a key EF Core has no row identity, so each returned row is a separate,
            // untracked object, even when two rows hold equal values.
            builder.HasNoKey();

            // ToView treats the object as an existing view, so migrations do not create or alter
            // it.
            builder.ToView("V_FIN_CONCILIACAO_CARTAO_PAGAMENTO_DADOS_ARQUIVO", "LX_FIN");

            builder.Property(e => e.ChaveLotePagamento).HasColumnName("CHAVE_LOTE_PAGAMENTO");

            // This column allows up to twenty characters, while the DadosSistema view allows
            // twelve for the same column name.
            builder.Property(e => e.CodigoAutorizacao)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("CODIGO_AUTORIZACAO");

            // A fixed length of 18 maps to char(18), so shorter codes come back padded with
            // trailing spaces, which matters when comparing them with untrimmed values.
            builder.Property(e => e.CodigoFilial)
                .HasMaxLength(18)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("CODIGO_FILIAL");

            builder.Property(e => e.DataPagamentoSistema)
                .HasColumnType("date")
                .HasColumnName("DATA_PAGAMENTO_SISTEMA");

            // This column is datetime and keeps the time of day, while the two _SISTEMA date
            // columns are date and drop it.
            builder.Property(e => e.DataVencimentoPagamento)
                .HasColumnType("datetime")
                .HasColumnName("DATA_VENCIMENTO_PAGAMENTO");

            builder.Property(e => e.DataVencimentoSistema)
                .HasColumnType("date")
                .HasColumnName("DATA_VENCIMENTO_SISTEMA");

            builder.Property(e => e.DataVenda)
                .HasColumnType("datetime")
                .HasColumnName("DATA_VENDA");

            builder.Property(e => e.DescTefBandeira)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_TEF_BANDEIRA");

            builder.Property(e => e.DescTefRede)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_TEF_REDE");

            builder.Property(e => e.Id).HasColumnName("ID");

            builder.Property(e => e.IdCodTefBandeira)
                .HasMaxLength(5)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("ID_COD_TEF_BANDEIRA");

            builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.LxCodTefRede)
                .HasMaxLength(5)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("LX_COD_TEF_REDE");

            builder.Property(e => e.NomeFilial)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("NOME_FILIAL");

            builder.Property(e => e.NsuRede)
                .HasMaxLength(15)
                .IsUnicode(false)
                .HasColumnName("NSU_REDE");

            // No type or length is set, so PARCELA uses EF Core's default mapping for the
            // property's CLR type.
            builder.Property(e => e.Parcela).HasColumnName("PARCELA");

            // IsRequired marks the column non-nullable in the model, so EF Core expects the view
            // never to return null here, though the view itself decides the real nullability.
            builder.Property(e => e.SituacaoConciliacao)
                .IsRequired()
                .HasMaxLength(52)
                .IsUnicode(false)
                .HasColumnName("SITUACAO_CONCILIACAO");

            builder.Property(e => e.SituacaoConciliacaoVenda)
                .IsRequired()
                .HasMaxLength(25)
                .IsUnicode(false)
                .HasColumnName("SITUACAO_CONCILIACAO_VENDA");

            // numeric(15, 2) holds up to 13 digits before the decimal point and 2 after, so the
            // largest value is 9999999999999.99.
            builder.Property(e => e.ValorBruto)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_BRUTO");

            builder.Property(e => e.ValorLiquido)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_LIQUIDO");
        }
    }
}

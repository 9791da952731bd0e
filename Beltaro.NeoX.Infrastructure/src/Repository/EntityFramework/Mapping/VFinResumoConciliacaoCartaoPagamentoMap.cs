/*
 * Tells EF Core how to read the payment side of a card reconciliation summary, as a keyless entity
 * bound to a database view with each property tied to an upper-case column name. Text columns are
 * declared non-Unicode with maximum lengths, some of them fixed-length, and every monetary amount
 * uses numeric(38, 2), so the model matches the view's column types. It takes effect only when a
 * context applies it while building its model.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class VFinResumoConciliacaoCartaoPagamentoMap : IEntityTypeConfiguration<VFinResumoConciliacaoCartaoPagamento>
{
    public void Configure(EntityTypeBuilder<VFinResumoConciliacaoCartaoPagamento> builder)
    {
        // With no key, EF Core does not track these rows and cannot insert, update or delete them;
        // they are only read through queries.
        builder.HasNoKey();

        // Because this is a view mapping, EF migrations neither create nor alter the object, so
        // the view must already exist in the LX_FIN schema.
        builder.ToView("V_FIN_RESUMO_CONCILIACAO_CARTAO_PAGAMENTO", "LX_FIN");

        // Properties with no explicit column type, such as this one, take the type EF Core infers
        // from the CLR property.
        builder.Property(e => e.ChaveLotePagamento).HasColumnName("CHAVE_LOTE_PAGAMENTO");
        // Fixed-length non-Unicode text of 18 characters: shorter codes come back padded with
        // trailing spaces, so a 4-character code is read with 14 spaces after it.
        builder.Property(e => e.CodigoFilial)
            .HasMaxLength(18)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("CODIGO_FILIAL");
        builder.Property(e => e.ContaCorrente)
            .HasMaxLength(90)
            .IsUnicode(false)
            .HasColumnName("CONTA_CORRENTE");
        builder.Property(e => e.DataVencimentoPagamento)
            .HasColumnType("datetime")
            .HasColumnName("DATA_VENCIMENTO_PAGAMENTO");
        builder.Property(e => e.DescTefBandeira)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_TEF_BANDEIRA");
        builder.Property(e => e.DescTefRede)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_TEF_REDE");
        // Every amount column uses numeric(38, 2), with up to 36 digits before the decimal point
        // and exactly two after it, so each value is held to the cent, for example 1234.50.
        builder.Property(e => e.DiferencaSistemaArquivo)
            .HasColumnType("numeric(38, 2)")
            .HasColumnName("DIFERENCA_SISTEMA_ARQUIVO");
        // Id is mapped as an ordinary column, and because the entity is keyless, nothing requires
        // it to be unique across rows.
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
        builder.Property(e => e.ValorAjusteArquivo)
            .HasColumnType("numeric(38, 2)")
            .HasColumnName("VALOR_AJUSTE_ARQUIVO");
        builder.Property(e => e.ValorAjusteGerado)
            .HasColumnType("numeric(38, 2)")
            .HasColumnName("VALOR_AJUSTE_GERADO");
        builder.Property(e => e.ValorAjustePendente)
            .HasColumnType("numeric(38, 2)")
            .HasColumnName("VALOR_AJUSTE_PENDENTE");
        builder.Property(e => e.ValorBrutoArquivo)
            .HasColumnType("numeric(38, 2)")
            .HasColumnName("VALOR_BRUTO_ARQUIVO");
        builder.Property(e => e.ValorBrutoPendenteBaixaArquivo)
            .HasColumnType("numeric(38, 2)")
            .HasColumnName("VALOR_BRUTO_PENDENTE_BAIXA_ARQUIVO");
        builder.Property(e => e.ValorBrutoSistema)
            .HasColumnType("numeric(38, 2)")
            .HasColumnName("VALOR_BRUTO_SISTEMA");
        builder.Property(e => e.ValorConciliadoSistema)
            .HasColumnType("numeric(38, 2)")
            .HasColumnName("VALOR_CONCILIADO_SISTEMA");
        builder.Property(e => e.ValorLiquidoArquivo)
            .HasColumnType("numeric(38, 2)")
            .HasColumnName("VALOR_LIQUIDO_ARQUIVO");
        builder.Property(e => e.ValorLiquidoBaixadoArquivo)
            .HasColumnType("numeric(38, 2)")
            .HasColumnName("VALOR_LIQUIDO_BAIXADO_ARQUIVO");
        builder.Property(e => e.ValorLiquidoBaixadoSistema)
            .HasColumnType("numeric(38, 2)")
            .HasColumnName("VALOR_LIQUIDO_BAIXADO_SISTEMA");
        builder.Property(e => e.ValorLiquidoPendenteBaixaArquivo)
            .HasColumnType("numeric(38, 2)")
            .HasColumnName("VALOR_LIQUIDO_PENDENTE_BAIXA_ARQUIVO");
        builder.Property(e => e.ValorLiquidoSistema)
            .HasColumnType("numeric(38, 2)")
            .HasColumnName("VALOR_LIQUIDO_SISTEMA");
        builder.Property(e => e.ValorPendenteConciliacao)
            .HasColumnType("numeric(38, 2)")
            .HasColumnName("VALOR_PENDENTE_CONCILIACAO");
    }
}

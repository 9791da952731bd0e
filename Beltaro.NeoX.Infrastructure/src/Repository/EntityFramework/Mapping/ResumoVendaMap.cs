/*
 * Maps ResumoVenda onto the keyless database view RESUMO_VENDAS in schema LX_LJV, so Entity
 * Framework Core can read its rows through queries but never tracks, inserts, updates or deletes
 * them. EF Core calls Configure while it builds the model. Configure only declares, for each
 * property, its column name, length, Unicode flag and SQL type. Properties given no HasColumnType
 * here take the store type that EF Core's conventions pick from their CLR type.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class ResumoVendaMap : IEntityTypeConfiguration<ResumoVenda>
{
    public void Configure(EntityTypeBuilder<ResumoVenda> builder)
    {
        // Without a key, rows cannot be told apart, so identical view rows all come back and none
        // are change-tracked; adding HasKey would make EF expect a unique column in the view.
        builder.HasNoKey();

        // ToView rather than ToTable keeps migrations from creating or altering this object, so
        // the view must already exist in the database.
        builder.ToView("RESUMO_VENDAS", "LX_LJV");

        // Fixed length with 20 non-Unicode characters gives a char(20)-style column, so a
        // 4-character store code reads back padded with 16 trailing spaces unless it is trimmed.
        builder.Property(e => e.CodLoja)
            .IsFixedLength()
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("COD_LOJA");

        builder.Property(e => e.CodSku)
            .HasMaxLength(25)
            .IsUnicode(false)
            .HasColumnName("COD_SKU");

        // Setting datetime makes filter parameters on this column use that type instead of the one
        // EF Core would otherwise choose for the property.
        builder.Property(e => e.DataAtendimento)
            .HasColumnType("datetime")
            .HasColumnName("DATA_ATENDIMENTO");

        builder.Property(e => e.DescLoja)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_LOJA");

        builder.Property(e => e.DescSku)
            .HasMaxLength(120)
            .IsUnicode(false)
            .HasColumnName("DESC_SKU");

        builder.Property(e => e.IdAtendimento)
            .HasColumnName("ID_ATENDIMENTO");

        builder.Property(e => e.IdBandeiraRede)
            .HasColumnName("ID_BANDEIRA_REDE");

        // This is the one property in the view marked required, and it is limited to a single
        // non-Unicode character, so the model treats the column as non-null and one character
        // wide.
        builder.Property(e => e.IndicaCupomVendaDevolucao)
            .IsRequired()
            .HasMaxLength(1)
            .IsUnicode(false)
            .HasColumnName("INDICA_CUPOM_VENDA_DEVOLUCAO");

        builder.Property(e => e.LxTipoAtendimento)
            .HasColumnName("LX_TIPO_ATENDIMENTO");

        builder.Property(e => e.NumeroCupomDevolucao)
            .HasColumnName("NUMERO_CUPOM_DEVOLUCAO");

        builder.Property(e => e.NumeroCupomVenda)
            .HasColumnName("NUMERO_CUPOM_VENDA");
        builder.Property(e => e.Pa)
            .HasColumnName("PA");

        builder.Property(e => e.Participacao)
            .HasColumnName("PARTICIPACAO");

        builder.Property(e => e.PrecoMedio)
            .HasColumnName("PRECO_MEDIO");

        // numeric(10, 3) keeps 3 decimal places and 7 digits before the point, so the largest
        // quantity is 9999999.999; the columns declared as numeric(12, 3) below allow 9 integer
        // digits instead.
        builder.Property(e => e.QtdeItemBruto)
            .HasColumnType("numeric(10, 3)")
            .HasColumnName("QTDE_ITEM_BRUTO");

        builder.Property(e => e.QtdeItemDevolucao)
            .HasColumnType("numeric(10, 3)")
            .HasColumnName("QTDE_ITEM_DEVOLUCAO");

        builder.Property(e => e.QtdeItemValePresente)
            .HasColumnType("numeric(10, 3)")
            .HasColumnName("QTDE_ITEM_VALE_PRESENTE");

        builder.Property(e => e.QtdeItemVenda)
            .HasColumnType("numeric(10, 3)")
            .HasColumnName("QTDE_ITEM_VENDA");

        builder.Property(e => e.QtdeItemVendaMenosDevolucao)
            .HasColumnType("numeric(12, 3)")
            .HasColumnName("QTDE_ITEM_VENDA_MENOS_DEVOLUCAO");

        builder.Property(e => e.QtdeItensTotal)
            .HasColumnName("QTDE_ITENS_TOTAL");

        builder.Property(e => e.QtdeMercadoriaServico)
            .HasColumnType("numeric(12, 3)")
            .HasColumnName("QTDE_MERCADORIA_SERVICO");

        builder.Property(e => e.QtdeMercadoriaServicoDevolucao)
            .HasColumnType("numeric(10, 3)")
            .HasColumnName("QTDE_MERCADORIA_SERVICO_DEVOLUCAO");

        builder.Property(e => e.QtdeMercadoriaServicoSemDevolucao)
            .HasColumnType("numeric(10, 3)")
            .HasColumnName("QTDE_MERCADORIA_SERVICO_SEM_DEVOLUCAO");

        builder.Property(e => e.QtdeTickets)
            .HasColumnName("QTDE_TICKETS");

        // Money columns here keep 2 decimal places with precisions from 14 to 17; for example,
        // numeric(14, 2) allows up to 999999999999.99, which is 12 digits before the point.
        builder.Property(e => e.ValoRdescontoItens)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALO_RDESCONTO_ITENS");

        builder.Property(e => e.ValorAcrescimoItens)
            .HasColumnType("numeric(16, 2)")
            .HasColumnName("VALOR_ACRESCIMO_ITENS");

        builder.Property(e => e.ValorAcrescimoSubtotal)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_ACRESCIMO_SUBTOTAL");

        builder.Property(e => e.ValorAcrescimoSubtotalRateio)
            .HasColumnType("numeric(17, 2)")
            .HasColumnName("VALOR_ACRESCIMO_SUBTOTAL_RATEIO");

        builder.Property(e => e.ValorBruto)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_BRUTO");

        builder.Property(e => e.ValorBrutoTotal)
            .HasColumnName("VALOR_BRUTO_TOTAL");
        builder.Property(e => e.ValorDescontoSubtotal)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_DESCONTO_SUBTOTAL");

        builder.Property(e => e.ValorDescontoSubtotalRateio)
            .HasColumnType("numeric(16, 2)")
            .HasColumnName("VALOR_DESCONTO_SUBTOTAL_RATEIO");

        // ValorItem is the one value column with 5 decimal places: numeric(25, 5) leaves 20
        // integer digits, so a fraction below 0.01, such as 1.23456, is stored without rounding.
        builder.Property(e => e.ValorItem)
            .HasColumnType("numeric(25, 5)")
            .HasColumnName("VALOR_ITEM");

        builder.Property(e => e.ValorItensValePresente)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_ITENS_VALE_PRESENTE");

        builder.Property(e => e.ValorLiquidoPago)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_LIQUIDO_PAGO");

        builder.Property(e => e.ValorLiquidoTotal)
            .HasColumnName("VALOR_LIQUIDO_TOTAL");

        builder.Property(e => e.ValorMercadoriaServico)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_MERCADORIA_SERVICO");

        builder.Property(e => e.ValorPago)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_PAGO");

        builder.Property(e => e.ValorTotal)
            .HasColumnType("numeric(16, 2)")
            .HasColumnName("VALOR_TOTAL");

        builder.Property(e => e.ValorTotalDevolucao)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_TOTAL_DEVOLUCAO");

        builder.Property(e => e.ValorTotalSemDevolucao)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_TOTAL_SEM_DEVOLUCAO");
    }
}

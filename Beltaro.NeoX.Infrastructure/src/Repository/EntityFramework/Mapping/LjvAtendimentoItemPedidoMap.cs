/*
 * Maps the rows of the database view LJV_ATENDIMENTO_ITEM_PEDIDO in schema LX_LJV onto
 * LjvAtendimentoItemPedido for Entity Framework Core. Configure runs while the context builds its
 * model. It declares the type keyless, then binds each property to an upper-case column and sets
 * its length, encoding, padding, nullability or SQL type. These settings describe the view's
 * existing columns rather than create them, so they must be kept in step with the view's
 * definition whenever either side changes.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Implementing IEntityTypeConfiguration keeps the mapping outside the context class. The class
/// holds no state, and its settings take effect only once the context applies this configuration
/// while building its model.
/// </summary>
public class LjvAtendimentoItemPedidoMap : IEntityTypeConfiguration<LjvAtendimentoItemPedido>
{
    /// <summary>
    /// Each Property call names one entity member and chains the facets for its column. The calls
    /// set independent properties, so their order does not matter.
    /// </summary>
    public void Configure(EntityTypeBuilder<LjvAtendimentoItemPedido> builder)
    {
        // Without a key, EF Core does not track instances, so rows come back only as read-only
        // query results. They cannot be inserted, updated or deleted through SaveChanges, and key
        // lookups such as Find are unavailable.
        builder.HasNoKey();

        // Because this maps to a view rather than a table, migrations do not create or alter it,
        // so the view must already exist in schema LX_LJV.
        builder.ToView("LJV_ATENDIMENTO_ITEM_PEDIDO", "LX_LJV");

        // IsUnicode(false) combined with IsFixedLength gives a char(15) column rather than nchar
        // or varchar. Values shorter than 15 characters therefore come back padded with trailing
        // spaces, so comparisons in code may need trimming. IsRequired marks the column
        // non-nullable in the model.
        builder.Property(e => e.CodArtigo)
            .IsRequired()
            .HasMaxLength(15)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("COD_ARTIGO");

        // The ten attribute code columns share one shape, char(10). Unlike CodArtigo, none of them
        // is required, so each may be null.
        builder.Property(e => e.CodAtributo01)
            .HasMaxLength(10)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("COD_ATRIBUTO_01");

        builder.Property(e => e.CodAtributo02)
            .HasMaxLength(10)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("COD_ATRIBUTO_02");

        builder.Property(e => e.CodAtributo03)
            .HasMaxLength(10)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("COD_ATRIBUTO_03");

        builder.Property(e => e.CodAtributo04)
            .HasMaxLength(10)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("COD_ATRIBUTO_04");

        builder.Property(e => e.CodAtributo05)
            .HasMaxLength(10)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("COD_ATRIBUTO_05");

        builder.Property(e => e.CodAtributo06)
            .HasMaxLength(10)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("COD_ATRIBUTO_06");

        builder.Property(e => e.CodAtributo07)
            .HasMaxLength(10)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("COD_ATRIBUTO_07");

        builder.Property(e => e.CodAtributo08)
            .HasMaxLength(10)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("COD_ATRIBUTO_08");

        builder.Property(e => e.CodAtributo09)
            .HasMaxLength(10)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("COD_ATRIBUTO_09");

        builder.Property(e => e.CodAtributo10)
            .HasMaxLength(10)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("COD_ATRIBUTO_10");

        // These are required fixed-length codes: CodCanalVenda is char(6) and CodLoja is char(20).
        // Both are padded with trailing spaces in the same way as CodArtigo.
        builder.Property(e => e.CodCanalVenda)
            .IsRequired()
            .HasMaxLength(6)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("COD_CANAL_VENDA");

        builder.Property(e => e.CodLoja)
            .IsRequired()
            .HasMaxLength(20)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("COD_LOJA");

        // This column has no IsFixedLength, so it is varchar(25). Its values come back at their
        // stored length without padding, unlike the char code columns above.
        builder.Property(e => e.CodSku)
            .IsRequired()
            .HasMaxLength(25)
            .IsUnicode(false)
            .HasColumnName("COD_SKU");

        builder.Property(e => e.CodTabelaPreco)
            .IsRequired()
            .HasMaxLength(15)
            .IsUnicode(false)
            .HasColumnName("COD_TABELA_PRECO");

        builder.Property(e => e.CodigoFilial)
            .HasMaxLength(18)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("CODIGO_FILIAL");

        // The datetime column type is set explicitly so that the model matches the view, instead
        // of the type EF Core would otherwise infer from the property.
        builder.Property(e => e.Data)
            .HasColumnType("datetime")
            .HasColumnName("DATA");

        builder.Property(e => e.DescArtigo)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_ARTIGO");

        // The ten attribute descriptions are optional varchar(60) columns, numbered in the same
        // way as the attribute codes.
        builder.Property(e => e.DescAtributo01)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_ATRIBUTO_01");

        builder.Property(e => e.DescAtributo02)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_ATRIBUTO_02");

        builder.Property(e => e.DescAtributo03)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_ATRIBUTO_03");

        builder.Property(e => e.DescAtributo04)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_ATRIBUTO_04");

        builder.Property(e => e.DescAtributo05)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_ATRIBUTO_05");

        builder.Property(e => e.DescAtributo06)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_ATRIBUTO_06");

        builder.Property(e => e.DescAtributo07)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_ATRIBUTO_07");

        builder.Property(e => e.DescAtributo08)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_ATRIBUTO_08");

        builder.Property(e => e.DescAtributo09)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_ATRIBUTO_09");

        builder.Property(e => e.DescAtributo10)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_ATRIBUTO_10");

        // The model marks these description columns as non-nullable, so the view is expected to
        // return a value in every row.
        builder.Property(e => e.DescCanalVenda)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_CANAL_VENDA");

        builder.Property(e => e.DescLoja)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_LOJA");

        // DescSku is the widest text column, at varchar(120). DescTabelaPreco, at varchar(25), is
        // narrower than the other description columns.
        builder.Property(e => e.DescSku)
            .IsRequired()
            .HasMaxLength(120)
            .IsUnicode(false)
            .HasColumnName("DESC_SKU");

        builder.Property(e => e.DescTabelaPreco)
            .IsRequired()
            .HasMaxLength(25)
            .IsUnicode(false)
            .HasColumnName("DESC_TABELA_PRECO");

        // The Id columns set only a column name, so each one's SQL type and nullability come by
        // convention from the CLR type of its property.
        builder.Property(e => e.IdArtigo)
            .HasColumnName("ID_ARTIGO");

        builder.Property(e => e.IdAtributo01)
            .HasColumnName("ID_ATRIBUTO_01");

        builder.Property(e => e.IdAtributo02)
            .HasColumnName("ID_ATRIBUTO_02");

        builder.Property(e => e.IdAtributo03)
            .HasColumnName("ID_ATRIBUTO_03");

        builder.Property(e => e.IdAtributo04)
            .HasColumnName("ID_ATRIBUTO_04");

        builder.Property(e => e.IdAtributo05)
            .HasColumnName("ID_ATRIBUTO_05");

        builder.Property(e => e.IdAtributo06)
            .HasColumnName("ID_ATRIBUTO_06");

        builder.Property(e => e.IdAtributo07)
            .HasColumnName("ID_ATRIBUTO_07");

        builder.Property(e => e.IdAtributo08)
            .HasColumnName("ID_ATRIBUTO_08");

        builder.Property(e => e.IdAtributo09)
            .HasColumnName("ID_ATRIBUTO_09");

        builder.Property(e => e.IdAtributo10)
            .HasColumnName("ID_ATRIBUTO_10");

        builder.Property(e => e.IdBandeiraRede)
            .HasColumnName("ID_BANDEIRA_REDE");

        builder.Property(e => e.IdFilialPfj)
            .HasColumnName("ID_FILIAL_PFJ");

        builder.Property(e => e.IdMelravia)
            .HasColumnName("ID_MELRAVIA");

        builder.Property(e => e.IdBeltaro)
            .HasColumnName("ID_BELTARO");

        builder.Property(e => e.IdLjvCanalVenda)
            .HasColumnName("ID_LJV_CANAL_VENDA");

        builder.Property(e => e.IdLoja)
            .HasColumnName("ID_LOJA");

        builder.Property(e => e.IdSku)
            .HasColumnName("ID_SKU");

        builder.Property(e => e.IdTabPreco)
            .HasColumnName("ID_TAB_PRECO");

        // NomeFilial, like CodigoFilial, has no IsRequired, so either may be null.
        builder.Property(e => e.NomeFilial)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("NOME_FILIAL");

        // numeric(14, 2) allows 12 digits before the decimal point and 2 after, so the largest
        // value it can hold is 999999999999.99.
        builder.Property(e => e.PrecoBrutoItem)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("PRECO_BRUTO_ITEM");

        // The quantity columns differ in scale. QtdeEntregar and QtdePedido are numeric(15, 5),
        // with 10 integer and 5 fractional digits, while QtdeItem is numeric(10, 3), with 7 and 3.
        builder.Property(e => e.QtdeEntregar)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("QTDE_ENTREGAR");

        builder.Property(e => e.QtdeItem)
            .HasColumnType("numeric(10, 3)")
            .HasColumnName("QTDE_ITEM");

        builder.Property(e => e.QtdePedido)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("QTDE_PEDIDO");

        // numeric(31, 8) leaves room for 23 integer digits and 8 decimals. For example,
        // multiplying a numeric(15, 5) quantity by a numeric(14, 2) price gives at most 22 integer
        // digits and 7 decimals, which fits.
        builder.Property(e => e.ValorTotalEntregar)
            .HasColumnType("numeric(31, 8)")
            .HasColumnName("VALOR_TOTAL_ENTREGAR");

        // ValorTotalItem uses numeric(25, 5), which holds 20 integer digits and 5 decimals,
        // narrower than the numeric(31, 8) totals around it.
        builder.Property(e => e.ValorTotalItem)
            .HasColumnType("numeric(25, 5)")
            .HasColumnName("VALOR_TOTAL_ITEM");

        builder.Property(e => e.ValorTotalPedido)
            .HasColumnType("numeric(31, 8)")
            .HasColumnName("VALOR_TOTAL_PEDIDO");
    }
}

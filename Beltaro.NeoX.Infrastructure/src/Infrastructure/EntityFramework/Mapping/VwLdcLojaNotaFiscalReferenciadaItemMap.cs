/*
 * Maps the entity to the view VW_LDC_LOJA_NOTA_FISCAL_REFERENCIADA_ITEM in the default schema. It
 * declares a composite key and gives each property its column name and, for strings, its length
 * and encoding.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Mapping;

public class VwLdcLojaNotaFiscalReferenciadaItemMap : IEntityTypeConfiguration<VwLdcLojaNotaFiscalReferenciadaItem>
{
    public void Configure(EntityTypeBuilder<VwLdcLojaNotaFiscalReferenciadaItem> builder)
    {
        builder.ToView("VW_LDC_LOJA_NOTA_FISCAL_REFERENCIADA_ITEM");

        // Views carry no key, so this pair gives EF Core a row identity. Each combination of
        // IdNotaFiscalItemEntrada and ItemImpressao must be unique in the view's results, or
        // tracked queries resolve the duplicate rows to one entity.
        builder.HasKey(e => new { e.IdNotaFiscalItemEntrada, e.ItemImpressao });

        builder.Property(e => e.ChaveNfeRef)
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("CHAVE_NFE_REF");
        builder.Property(e => e.ChaveacessoRef)
            .HasMaxLength(34)
            .IsUnicode(false)
            .HasColumnName("CHAVEACESSO_REF");
        builder.Property(e => e.CodItemFiscal)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("COD_ITEM_FISCAL");
        // Non-Unicode and fixed-length give a 20-character char column, so shorter codes come back
        // padded with trailing spaces.
        builder.Property(e => e.CodigoFilial)
            .HasMaxLength(20)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("CODIGO_FILIAL");
        builder.Property(e => e.IdAtedimentoDevolucao).HasColumnName("ID_ATEDIMENTO_DEVOLUCAO");
        builder.Property(e => e.ItemImpressao).HasColumnName("ITEM_IMPRESSAO");
        builder.Property(e => e.NfNumero).HasColumnName("NF_NUMERO");
        builder.Property(e => e.SerieNf)
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("SERIE_NF");
        builder.Property(e => e.TipoOrigem).HasColumnName("TIPO_ORIGEM");
        builder.Property(e => e.IdNotaFiscalItemEntrada).HasColumnName("ID_NOTA_FISCAL_ITEM_ENTRADA");
    }
}

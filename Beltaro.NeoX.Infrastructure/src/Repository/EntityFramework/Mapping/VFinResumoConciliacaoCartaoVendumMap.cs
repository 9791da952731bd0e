/*
 * Tells EF Core how to read the sales side of a card reconciliation summary from a keyless
 * database view, mapping each property to its upper-case column. It follows the same column
 * conventions as the payment mapping: non-Unicode text with maximum lengths, fixed-length codes,
 * datetime dates and numeric(38, 2) amounts, plus two quantity columns whose types are inferred.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class VFinResumoConciliacaoCartaoVendumMap : IEntityTypeConfiguration<VFinResumoConciliacaoCartaoVendum>
{
    public void Configure(EntityTypeBuilder<VFinResumoConciliacaoCartaoVendum> builder)
    {
        // Keyless, so rows are read-only query results that EF Core neither tracks nor saves.
        builder.HasNoKey();

        builder.ToView("V_FIN_RESUMO_CONCILIACAO_CARTAO_VENDA", "LX_FIN");

        // An 18-character fixed-length code: the database pads shorter values with spaces, which
        // matters when comparing them against unpadded strings.
        builder.Property(e => e.CodigoFilial)
            .HasMaxLength(18)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("CODIGO_FILIAL");
        builder.Property(e => e.DescTefBandeira)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_TEF_BANDEIRA");
        builder.Property(e => e.DescTefRede)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_TEF_REDE");
        builder.Property(e => e.Emissao)
            .HasColumnType("datetime")
            .HasColumnName("EMISSAO");
        // Like every column here without HasColumnType, Id takes the type EF Core infers from the
        // property; it is not a key and may repeat.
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
        builder.Property(e => e.QtdeRegistrosArquivo).HasColumnName("QTDE_REGISTROS_ARQUIVO");
        builder.Property(e => e.QtdeRegistrosSistema).HasColumnName("QTDE_REGISTROS_SISTEMA");
        // Amounts use numeric(38, 2), so each value carries exactly two decimal places.
        builder.Property(e => e.ValorBrutoArquivo)
            .HasColumnType("numeric(38, 2)")
            .HasColumnName("VALOR_BRUTO_ARQUIVO");
        builder.Property(e => e.ValorBrutoSistema)
            .HasColumnType("numeric(38, 2)")
            .HasColumnName("VALOR_BRUTO_SISTEMA");
        builder.Property(e => e.ValorConciliadoSistema)
            .HasColumnType("numeric(38, 2)")
            .HasColumnName("VALOR_CONCILIADO_SISTEMA");
        builder.Property(e => e.ValorLiquidoArquivo)
            .HasColumnType("numeric(38, 2)")
            .HasColumnName("VALOR_LIQUIDO_ARQUIVO");
        builder.Property(e => e.ValorLiquidoSistema)
            .HasColumnType("numeric(38, 2)")
            .HasColumnName("VALOR_LIQUIDO_SISTEMA");
        builder.Property(e => e.ValorPendenteConciliacao)
            .HasColumnType("numeric(38, 2)")
            .HasColumnName("VALOR_PENDENTE_CONCILIACAO");
    }
}

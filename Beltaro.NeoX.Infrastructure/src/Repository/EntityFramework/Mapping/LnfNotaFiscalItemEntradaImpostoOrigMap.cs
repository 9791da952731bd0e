/*
 * Maps the entity to the LX_LNF.LNF_NOTA_FISCAL_ITEM_ENTRADA_IMPOSTO_ORIG table for EF Core,
 * setting its key, index, column names and SQL types. The primary key column also serves as the
 * foreign key of a one-to-one link to the navigated tax row, so each such row has at most one of
 * these.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfNotaFiscalItemEntradaImpostoOrigMap : IEntityTypeConfiguration<LnfNotaFiscalItemEntradaImpostoOrig>
{
    public void Configure(EntityTypeBuilder<LnfNotaFiscalItemEntradaImpostoOrig> builder)
    {
        builder.HasKey(e => e.IdNotaFiscalItemEntradaImposto).HasName("XPK_LNF_NOTA_FISCAL_ITEM_ENTRADA_IMPOSTO_ORIG");

        builder.ToTable("LNF_NOTA_FISCAL_ITEM_ENTRADA_IMPOSTO_ORIG", "LX_LNF");

        // The index covers the same column as the primary key; fill factor 95 leaves about 5% free
        // space per index page.
        builder.HasIndex(e => e.IdNotaFiscalItemEntradaImposto, "IX_ID_NOTA_FISCAL_ITEM_ENTRADA_IMPOSTO").HasFillFactor(95);

        // ValueGeneratedNever means EF never expects the database to produce this key, so the
        // caller must set it to the id of the related row.
        builder.Property(e => e.IdNotaFiscalItemEntradaImposto)
            .ValueGeneratedNever()
            .HasColumnName("ID_NOTA_FISCAL_ITEM_ENTRADA_IMPOSTO");
        // numeric(8, 5) holds 3 integer and 5 decimal digits, so the largest value is 999.99999.
        builder.Property(e => e.Aliquota)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(8, 5)")
            .HasColumnName("ALIQUOTA");
        builder.Property(e => e.CodModalidadeBase)
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("COD_MODALIDADE_BASE");
        builder.Property(e => e.CodMotivoDesoneracaoOrig)
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("COD_MOTIVO_DESONERACAO_ORIG");
        builder.Property(e => e.CodSituacaoTributaria)
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("COD_SITUACAO_TRIBUTARIA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // numeric(13, 10) allows 3 integer digits with 10 decimals, for example 35.5000000000.
        builder.Property(e => e.PorcMargemAgregada)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(13, 10)")
            .HasColumnName("PORC_MARGEM_AGREGADA");
        builder.Property(e => e.PorcReducaoBase)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(13, 10)")
            .HasColumnName("PORC_REDUCAO_BASE");
        // numeric(15, 2) keeps 13 integer digits and cents; these three values have no database
        // default.
        builder.Property(e => e.ValorBaseImpostoOrig)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_BASE_IMPOSTO_ORIG");
        builder.Property(e => e.ValorImpostoDesoneradoOrig)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_IMPOSTO_DESONERADO_ORIG");
        builder.Property(e => e.ValorImpostoOrig)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_IMPOSTO_ORIG");

        // The dependent side is this entity, and its own key doubles as the foreign key.
        builder.HasOne(d => d.IdNotaFiscalItemEntradaImpostoNavigation).WithOne(p => p.LnfNotaFiscalItemEntradaImpostoOrig)
            .HasForeignKey<LnfNotaFiscalItemEntradaImpostoOrig>(d => d.IdNotaFiscalItemEntradaImposto)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_3401B656");
    }
}

/*
 * Maps the tax classification entity onto LCF_RT_CLASSIFICACAO_TRIBUTARIA in the LX_LCF schema,
 * setting column names, string lengths, decimal precision and defaults. It has no relationships,
 * so it stands alone in the model. Values flow unchanged between entity properties and the named
 * columns.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Mapping;

public class LcfRtClassificacaoTributariaMap : IEntityTypeConfiguration<LcfRtClassificacaoTributaria>
{
    public void Configure(EntityTypeBuilder<LcfRtClassificacaoTributaria> entity)
    {
        entity.HasKey(e => e.IdClassTrib).HasName("XPK_LCF_RT_CLASSIFICACAO_TRIBUTARIA");

        entity.ToTable("LCF_RT_CLASSIFICACAO_TRIBUTARIA", "LX_LCF");

        // With ValueGeneratedNever, EF expects the caller to assign IdClassTrib before saving; the
        // database does not generate it.
        entity.Property(e => e.IdClassTrib)
            .ValueGeneratedNever()
            .HasColumnName("ID_CLASS_TRIB");

        // IsUnicode(false) with a maximum length makes the column varchar(10), so each character
        // takes one byte and longer values are rejected by the database.
        entity.Property(e => e.CodClassTrib)
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("COD_CLASS_TRIB");

        entity.Property(e => e.CstIbsCbs)
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("CST_IBS_CBS");

        entity.Property(e => e.DataAtualizacao)
            .HasColumnName("DATA_ATUALIZACAO");

        // No maximum length is set here, so this non-Unicode column maps to varchar(max).
        entity.Property(e => e.DescClassTrib)
            .IsUnicode(false)
            .HasColumnName("DESC_CLASS_TRIB");

        entity.Property(e => e.DescCstIbsCbs)
            .HasMaxLength(200)
            .IsUnicode(false)
            .HasColumnName("DESC_CST_IBS_CBS");

        // When Inativo is false on insert, EF leaves the column out and the database default
        // applies, which is also false, so the stored result is the same.
        entity.Property(e => e.Inativo)
            .HasDefaultValue(false)
            .HasColumnName("INATIVO");

        entity.Property(e => e.IndicaCreditoPresumido).HasColumnName("INDICA_CREDITO_PRESUMIDO");

        entity.Property(e => e.IndicaGrupoTribRegular).HasColumnName("INDICA_GRUPO_TRIB_REGULAR");

        entity.Property(e => e.IndicaMono).HasColumnName("INDICA_MONO");

        entity.Property(e => e.IndicaMonoDif).HasColumnName("INDICA_MONO_DIF");

        entity.Property(e => e.IndicaMonoRet).HasColumnName("INDICA_MONO_RET");

        entity.Property(e => e.IndicaMonoReten).HasColumnName("INDICA_MONO_RETEN");

        entity.Property(e => e.IndicaReducaoBc).HasColumnName("INDICA_REDUCAO_BC");

        entity.Property(e => e.NomeClassTrib)
            .HasMaxLength(300)
            .IsUnicode(false)
            .HasColumnName("NOME_CLASS_TRIB");

        // numeric(13, 10) keeps 10 digits after the decimal point and 3 before it, so the largest
        // value is 999.9999999999; for example, 100 stored as a percentage fits.
        entity.Property(e => e.PorcReducaoCbs)
            .HasColumnType("numeric(13, 10)")
            .HasColumnName("PORC_REDUCAO_CBS");

        entity.Property(e => e.PorcReducaoIbs)
            .HasColumnType("numeric(13, 10)")
            .HasColumnName("PORC_REDUCAO_IBS");

        entity.Property(e => e.TipoAliquota)
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasColumnName("TIPO_ALIQUOTA");

        entity.Property(e => e.VigenciaAte).HasColumnName("VIGENCIA_ATE");

        entity.Property(e => e.VigenciaDe).HasColumnName("VIGENCIA_DE");
    }
}

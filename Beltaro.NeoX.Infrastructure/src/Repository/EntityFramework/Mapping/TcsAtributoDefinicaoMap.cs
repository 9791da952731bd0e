/*
 * Configures EF Core's mapping of one entity with two many-to-one links, one to its type and one
 * to another row of the same table, which lets definitions form a tree. Six text columns are
 * required non-Unicode strings, among them MascaraValor, ColunaCodValida and ColunaDescValida. The
 * Lx codes and flags take their nullability from their property types.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Maps the attribute definitions (TcsAtributoDefinicao) onto LX_TCS.TCS_ATRIBUTO_DEFINICAO; a definition may nest under a parent definition.
/// </summary>
public class TcsAtributoDefinicaoMap : IEntityTypeConfiguration<TcsAtributoDefinicao>
{
    public void Configure(EntityTypeBuilder<TcsAtributoDefinicao> builder)
    {
        builder.HasKey(e => e.IdAtributoDefinicao);

        builder.ToTable("TCS_ATRIBUTO_DEFINICAO", "LX_TCS");

        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdAtributoDefinicao).HasColumnName("ID_ATRIBUTO_DEFINICAO");
        builder.Property(e => e.IdAtributoDefinicaoSuperior).HasColumnName("ID_ATRIBUTO_DEFINICAO_SUPERIOR");
        builder.Property(e => e.IdAtributoTipo).HasColumnName("ID_ATRIBUTO_TIPO");
        builder.Property(e => e.DescAtributoDefinicao).IsRequired().IsUnicode(false).HasColumnName("DESC_ATRIBUTO_DEFINICAO");
        builder.Property(e => e.DescResumidaAtributo).IsRequired().IsUnicode(false).HasColumnName("DESC_RESUMIDA_ATRIBUTO");
        builder.Property(e => e.PermiteAlterarDescVariante).HasColumnName("PERMITE_ALTERAR_DESC_VARIANTE");
        builder.Property(e => e.IndicaSobMedida).HasColumnName("INDICA_SOB_MEDIDA");
        builder.Property(e => e.LxDatatypePropriedade).HasColumnName("LX_DATATYPE_PROPRIEDADE");
        builder.Property(e => e.LxTipoValidacao).HasColumnName("LX_TIPO_VALIDACAO");
        builder.Property(e => e.IndicaMultiValor).HasColumnName("INDICA_MULTI_VALOR");
        builder.Property(e => e.LxAtributoEspecialista).HasColumnName("LX_ATRIBUTO_ESPECIALISTA");
        builder.Property(e => e.LxOrdemVisualizacao).HasColumnName("LX_ORDEM_VISUALIZACAO");
        builder.Property(e => e.MascaraValor).IsRequired().IsUnicode(false).HasColumnName("MASCARA_VALOR");
        builder.Property(e => e.ColunaCodValida).IsRequired().IsUnicode(false).HasColumnName("COLUNA_COD_VALIDA");
        builder.Property(e => e.ColunaDescValida).IsRequired().IsUnicode(false).HasColumnName("COLUNA_DESC_VALIDA");
        builder.Property(e => e.ObsOrigemBeltaro).IsRequired().IsUnicode(false).HasColumnName("OBS_ORIGEM_BELTARO");
        builder.Property(e => e.LxAtributoSistema).HasColumnName("LX_ATRIBUTO_SISTEMA");
        // UidTabelaValida is a plain column; no relationship here ties it to another table.
        builder.Property(e => e.UidTabelaValida).HasColumnName("UID_TABELA_VALIDA");
        builder.Property(e => e.LxTabelaAtributo).HasColumnName("LX_TABELA_ATRIBUTO");

        // IdAtributoDefinicaoSuperior points at a row of this same table, and the parent's
        // InverseIdAtributoDefinicaoSuperiorNavigation collects its children, so loading both
        // navigations walks the tree one level at a time.
        builder.HasOne(d => d.IdAtributoDefinicaoSuperiorNavigation).WithMany(p => p.InverseIdAtributoDefinicaoSuperiorNavigation)
            .HasForeignKey(d => d.IdAtributoDefinicaoSuperior);

        // Neither link sets OnDelete, so each gets EF's default for the nullability of its key
        // property.
        builder.HasOne(d => d.IdAtributoTipoNavigation).WithMany(p => p.TcsAtributoDefinicaos)
            .HasForeignKey(d => d.IdAtributoTipo);
    }
}

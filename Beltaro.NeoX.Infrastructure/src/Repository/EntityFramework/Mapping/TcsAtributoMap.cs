/*
 * Configures EF Core's mapping of one entity with a link to its definition and a self-reference to
 * a parent attribute. Six text columns are required non-Unicode strings, among them
 * ValorFaixaInicial, ValorFaixaFinal and ValorPadrao, so those values are stored as text and must
 * be non-null on save.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Maps the attributes (TcsAtributo) onto LX_TCS.TCS_ATRIBUTO; each belongs to one definition and may nest under a parent attribute.
/// </summary>
public class TcsAtributoMap : IEntityTypeConfiguration<TcsAtributo>
{
    public void Configure(EntityTypeBuilder<TcsAtributo> builder)
    {
        builder.HasKey(e => e.IdAtributo);

        builder.ToTable("TCS_ATRIBUTO", "LX_TCS");

        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdAtributo).HasColumnName("ID_ATRIBUTO");
        builder.Property(e => e.IdAtributoDefinicao).HasColumnName("ID_ATRIBUTO_DEFINICAO");
        builder.Property(e => e.IdAtributoSuperior).HasColumnName("ID_ATRIBUTO_SUPERIOR");
        builder.Property(e => e.CodAtributo).IsRequired().IsUnicode(false).HasColumnName("COD_ATRIBUTO");
        builder.Property(e => e.DescAtributo).IsRequired().IsUnicode(false).HasColumnName("DESC_ATRIBUTO");
        builder.Property(e => e.DescAtributoResumido).IsRequired().IsUnicode(false).HasColumnName("DESC_ATRIBUTO_RESUMIDO");
        builder.Property(e => e.DataInicio).HasColumnName("DATA_INICIO");
        builder.Property(e => e.DataFim).HasColumnName("DATA_FIM");
        builder.Property(e => e.OrdemVisualizacao).HasColumnName("ORDEM_VISUALIZACAO");
        builder.Property(e => e.IdChaveValida).HasColumnName("ID_CHAVE_VALIDA");
        builder.Property(e => e.ValorFaixaInicial).IsRequired().IsUnicode(false).HasColumnName("VALOR_FAIXA_INICIAL");
        builder.Property(e => e.ValorFaixaFinal).IsRequired().IsUnicode(false).HasColumnName("VALOR_FAIXA_FINAL");
        builder.Property(e => e.ValorPadrao).IsRequired().IsUnicode(false).HasColumnName("VALOR_PADRAO");

        // With ClientSetNull, deleting a definition through EF nulls IdAtributoDefinicao on its
        // tracked attributes instead of deleting them; the parent link sets no OnDelete and so
        // gets EF's default for its key's nullability.
        builder.HasOne(d => d.TcsAtributoDefinicao).WithMany(p => p.TcsAtributos)
            .HasForeignKey(d => d.IdAtributoDefinicao)
            .OnDelete(DeleteBehavior.ClientSetNull);

        // These navigations are named TcsAtributoSuperior and InverseIdAtributoSuperior rather
        // than the ...Navigation names used in the definition map, and queries must use these
        // names.
        builder.HasOne(d => d.TcsAtributoSuperior).WithMany(p => p.InverseIdAtributoSuperior)
            .HasForeignKey(d => d.IdAtributoSuperior);
    }
}

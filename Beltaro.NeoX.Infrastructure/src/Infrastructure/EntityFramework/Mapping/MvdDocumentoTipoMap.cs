/*
 * Maps the document type entity onto LX_MVD.MVD_DOCUMENTO_TIPO, which the sequence and series maps
 * reference through IdDocumentoTipo. Its flags and sizes are mapped as plain columns, and its only
 * declared relationship is the link to a fiscal model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

#nullable disable

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Mapping;

public class MvdDocumentoTipoMap : IEntityTypeConfiguration<Entity.MvdDocumentoTipo>
{
    public void Configure(EntityTypeBuilder<Entity.MvdDocumentoTipo> builder)
    {
        builder.HasKey(e => e.IdDocumentoTipo).HasName("XPK_MVD_DOCUMENTO_TIPO");

        builder.ToTable("MVD_DOCUMENTO_TIPO", "LX_MVD");

        builder.HasIndex(e => e.IdModeloFiscal, "IX_ID_MODELO_FISCAL").HasFillFactor(90);

        // ValueGeneratedNever means the application must set the key itself. EF sends the given
        // value, so an unset int key is inserted as 0.
        builder.Property(e => e.IdDocumentoTipo).ValueGeneratedNever().HasColumnName("ID_DOCUMENTO_TIPO");
        builder.Property(e => e.DescDocumentoTipo).IsRequired().HasMaxLength(40).IsUnicode(false).HasColumnName("DESC_DOCUMENTO_TIPO");
        builder.Property(e => e.IdModeloFiscal).HasColumnName("ID_MODELO_FISCAL");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.IndicaQuebraSequencia).HasColumnName("INDICA_QUEBRA_SEQUENCIA");
        builder.Property(e => e.IndicaSequenciaFilial).HasColumnName("INDICA_SEQUENCIA_FILIAL");
        builder.Property(e => e.IndicaSerie).HasColumnName("INDICA_SERIE");
        builder.Property(e => e.LxTipoNumeracao).HasColumnName("LX_TIPO_NUMERACAO");
        builder.Property(e => e.SiglaDocumentoTipo).IsRequired().HasMaxLength(10).IsUnicode(false).HasColumnName("SIGLA_DOCUMENTO_TIPO");
        builder.Property(e => e.TamanhoNumero).HasColumnName("TAMANHO_NUMERO");

        // No OnDelete is set, so EF's default applies: cascade if IdModeloFiscal is non-nullable,
        // ClientSetNull if it is nullable.
        builder.HasOne(d => d.IdModeloFiscalNavigation).WithMany(p => p.MvdDocumentoTipos).HasForeignKey(d => d.IdModeloFiscal).HasConstraintName("FK_MVD_DOCUMENTO_TIPO_9D8B4401");
    }
}

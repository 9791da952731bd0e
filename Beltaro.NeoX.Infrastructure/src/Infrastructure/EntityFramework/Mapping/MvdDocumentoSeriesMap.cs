/*
 * Maps the document series entity onto LX_MVD.MVD_DOCUMENTO_SERIE, giving each series a short code
 * and a description under a document type and a fiscal model. The per-branch rows in
 * MVD_DOCUMENTO_SERIE_FILIAL point back here through IdDocSerie. That collection,
 * MvdDocumentoSerieFilials, is configured in the per-branch map rather than here.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

#nullable disable

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Mapping;

public class MvdDocumentoSeriesMap : IEntityTypeConfiguration<Entity.MvdDocumentoSerie>
{
    public void Configure(EntityTypeBuilder<Entity.MvdDocumentoSerie> builder)
    {
        builder.HasKey(e => e.IdDocSerie).HasName("XPK_MVD_DOCUMENTO_SERIE");

        builder.ToTable("MVD_DOCUMENTO_SERIE", "LX_MVD");

        // Series code is unique only within IdBeltaro, document type and fiscal model, so the same
        // CodSerie may repeat across types. Fill factor 80 leaves 20% free per page, more than the
        // other indexes.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdDocumentoTipo, e.IdModeloFiscal, e.CodSerie }, "XAK1_MVD_DOCUMENTO_SERIE").IsUnique().HasFillFactor(80);

        // The name IX_ID_MODELO_FISCAL is also used on MVD_DOCUMENTO_TIPO; SQL Server scopes index
        // names to their table, so both indexes can exist.
        builder.HasIndex(e => e.IdModeloFiscal, "IX_ID_MODELO_FISCAL").HasFillFactor(90);

        builder.HasIndex(e => e.IdBeltaro, "XIE1_MVD_DOCUMENTO_SERIE").HasFillFactor(90);

        builder.HasIndex(e => e.IdDocumentoTipo, "XIE2_MVD_DOCUMENTO_SERIE").HasFillFactor(90);

        builder.Property(e => e.IdDocSerie).HasColumnName("ID_DOC_SERIE");
        // IsUnicode(false) with a maximum length of 5 gives a varchar(5) column. EF does not
        // truncate values, so a longer code fails only when it is saved.
        builder.Property(e => e.CodSerie).IsRequired().HasMaxLength(5).IsUnicode(false).HasColumnName("COD_SERIE");
        // The description follows the same rule: required, and limited to 40 non-Unicode
        // characters.
        builder.Property(e => e.DescSerie).IsRequired().HasMaxLength(40).IsUnicode(false).HasColumnName("DESC_SERIE");
        builder.Property(e => e.IdDocumentoTipo).HasColumnName("ID_DOCUMENTO_TIPO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdModeloFiscal).HasColumnName("ID_MODELO_FISCAL");

        builder.HasOne(d => d.IdDocumentoTipoNavigation).WithMany(p => p.MvdDocumentoSeries).HasForeignKey(d => d.IdDocumentoTipo).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_MVD_DOCUMENTO_SERI_CE147C48");

        builder.HasOne(d => d.IdModeloFiscalNavigation).WithMany(p => p.MvdDocumentoSeries).HasForeignKey(d => d.IdModeloFiscal).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_MVD_DOCUMENTO_SERI_A457F582");
    }
}

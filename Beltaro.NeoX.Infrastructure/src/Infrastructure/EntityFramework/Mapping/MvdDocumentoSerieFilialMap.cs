/*
 * Maps the per-branch series entity onto LX_MVD.MVD_DOCUMENTO_SERIE_FILIAL. Each row ties one
 * document series to one branch for an IdBeltaro and keeps the current number for that
 * combination. Besides the key and the column names, it declares one unique index, three
 * single-column indexes, and foreign keys to the series and branch entities.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

#nullable disable

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Mapping;

public class MvdDocumentoSerieFilialMap : IEntityTypeConfiguration<Entity.MvdDocumentoSerieFilial>
{
    public void Configure(EntityTypeBuilder<Entity.MvdDocumentoSerieFilial> builder)
    {
        builder.HasKey(e => e.IdMvdDocumentoSerieFilial).HasName("XPK_MVD_DOCUMENTO_SERIE_FILIAL");

        builder.ToTable("MVD_DOCUMENTO_SERIE_FILIAL", "LX_MVD");

        // At most one row per IdBeltaro, series and branch; NumeroAtual is kept per that triple,
        // so duplicates would split the numbering of one series at one branch.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdDocSerie, e.IdFilialPfj }, "XAK1_MVD_DOCUMENTO_SERIE_FILIAL").IsUnique().HasFillFactor(90);

        builder.HasIndex(e => e.IdBeltaro, "XIE1_MVD_DOCUMENTO_SERIE_FILIAL").HasFillFactor(90);

        builder.HasIndex(e => e.IdDocSerie, "XIE2_MVD_DOCUMENTO_SERIE_FILIAL").HasFillFactor(90);

        builder.HasIndex(e => e.IdFilialPfj, "XIE3_MVD_DOCUMENTO_SERIE_FILIAL").HasFillFactor(90);

        builder.Property(e => e.IdMvdDocumentoSerieFilial).HasColumnName("ID_MVD_DOCUMENTO_SERIE_FILIAL");
        // The three Ex-prefixed columns are mapped by name only, with no index or relationship, so
        // EF never joins on them.
        builder.Property(e => e.ExIdBeltaro).HasColumnName("EX_ID_BELTARO");
        builder.Property(e => e.ExIdLoja).HasColumnName("EX_ID_LOJA");
        builder.Property(e => e.ExIdTerminal).HasColumnName("EX_ID_TERMINAL");
        builder.Property(e => e.IdDocSerie).HasColumnName("ID_DOC_SERIE");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // Inativo is a plain column: nothing in this map filters inactive rows out of queries.
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.NumeroAtual).HasColumnName("NUMERO_ATUAL");

        // Both links here use ClientSetNull, so removing a series or a branch never removes these
        // rows in the database; EF nulls the foreign key only on rows it is tracking.
        builder.HasOne(d => d.DocumentoSerie).WithMany(p => p.MvdDocumentoSerieFilials).HasForeignKey(d => d.IdDocSerie).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_MVD_DOCUMENTO_SERI_944D08B9");

        builder.HasOne(d => d.Filial).WithMany(p => p.MvdDocumentoSerieFilials).HasForeignKey(d => d.IdFilialPfj).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_MVD_DOCUMENTO_SERI_992E23EE");
    }
}

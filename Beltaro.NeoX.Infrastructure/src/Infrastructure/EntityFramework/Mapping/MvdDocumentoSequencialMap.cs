/*
 * Maps the document-sequence entity onto LX_MVD.MVD_DOCUMENTO_SEQUENCIAL for EF Core. It sets the
 * key, the column names, the indexes and the many-to-one link to the document type. EF Core runs
 * Configure once while it builds the model, so the names here must match the database objects that
 * already exist.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

#nullable disable

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Mapping;

public class MvdDocumentoSequencialMap : IEntityTypeConfiguration<Entity.MvdDocumentoSequencial>
{
    public void Configure(EntityTypeBuilder<Entity.MvdDocumentoSequencial> builder)
    {
        builder.HasKey(e => e.IdDocumentoSequencial).HasName("XPK_MVD_DOCUMENTO_SEQUENCIAL");

        builder.ToTable("MVD_DOCUMENTO_SEQUENCIAL", "LX_MVD");

        // Unique pair: at most one sequence row per IdBeltaro and document type, so a second
        // insert for the same pair fails in the database, not in EF.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdDocumentoTipo }, "XAK1_MVD_DOCUMENTO_SEQUENCIAL").IsUnique().HasFillFactor(90);

        // Fill factor 90 leaves about a tenth of each leaf page free, so later inserts split pages
        // less often.
        builder.HasIndex(e => e.IdDocumentoTipo, "XIE1_MVD_DOCUMENTO_SEQUENCIAL").HasFillFactor(90);

        builder.HasIndex(e => e.IdBeltaro, "XIE2_MVD_DOCUMENTO_SEQUENCIAL").HasFillFactor(90);

        builder.Property(e => e.IdDocumentoSequencial).HasColumnName("ID_DOCUMENTO_SEQUENCIAL");
        builder.Property(e => e.IdDocumentoTipo).HasColumnName("ID_DOCUMENTO_TIPO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        // ClientSetNull adds no cascade in the database. When a document type is deleted, EF nulls
        // IdDocumentoTipo only on the sequence rows it is tracking, and if untracked rows still
        // point at the type, the database rejects the delete.
        builder.HasOne(d => d.IdDocumentoTipoNavigation).WithMany(p => p.MvdDocumentoSequencials).HasForeignKey(d => d.IdDocumentoTipo).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_MVD_DOCUMENTO_SEQU_951DE837");
    }
}

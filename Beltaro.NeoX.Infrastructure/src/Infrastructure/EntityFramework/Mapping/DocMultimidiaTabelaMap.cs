/*
 * Maps the document-multimedia link entity onto a SQL Server table in the LX_DOC schema for Entity
 * Framework Core. It sets a four-column composite key, a secondary index on the document id and
 * the foreign key to the parent document. It also declares the table's trigger so that EF shapes
 * its save commands to fit.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Mapping;

public class DocMultimidiaTabelaMap : IEntityTypeConfiguration<DocMultimidiaTabela>
{
    public void Configure(EntityTypeBuilder<DocMultimidiaTabela> builder)
    {
        // The key combines all four columns, so a row is identified only by the full set;
        // inserting a second row with the same four values fails.
        builder.HasKey(e => new { e.UidDocumento, e.IdChave, e.UidChave, e.UidTabela }).HasName("XPK_DOC_MULTIMIDIA_TABELA");

        // Declaring the trigger makes EF Core avoid a plain OUTPUT clause when saving, which SQL
        // Server rejects on tables that have triggers.
        builder.ToTable("DOC_MULTIMIDIA_TABELA", "LX_DOC", tb => tb.HasTrigger("OMNI_LOTE_DOC_MULTIMIDIA_TABELA"));

        // Fill factor 90 leaves about 10% free space on each index page, which gives room for
        // inserts before pages split.
        builder.HasIndex(e => e.UidDocumento, "IX_UID_DOCUMENTO").HasFillFactor(90);

        builder.Property(e => e.UidDocumento)
            .HasColumnName("UID_DOCUMENTO");

        builder.Property(e => e.IdChave).HasColumnName("ID_CHAVE");

        builder.Property(e => e.UidChave).HasColumnName("UID_CHAVE");

        builder.Property(e => e.UidTabela).HasColumnName("UID_TABELA");

        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        builder.Property(e => e.OrdemApresentacao).HasColumnName("ORDEM_APRESENTACAO");

        // Each row points to one parent document through UidDocumento, and the document exposes
        // its rows as the DocMultimidiaTabelas collection.
        builder.HasOne(d => d.UidDocumentoNavigation).WithMany(p => p.DocMultimidiaTabelas)
            .HasForeignKey(d => d.UidDocumento)
            .HasConstraintName("FK_DOC_MULTIMIDIA_TAB_F2D197C7");
    }
}

/*
 * Maps TcsObjetoConteudo to LX_TCS.TCS_OBJETO_CONTEUDO and sets the name of each column and of the
 * primary key. The XML content is stored as required non-Unicode text, and a relationship to the
 * IdMelravia parent is configured.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsObjetoConteudoMap : IEntityTypeConfiguration<TcsObjetoConteudo>
{
    public void Configure(EntityTypeBuilder<TcsObjetoConteudo> builder)
    {
        builder.HasKey(e => e.IdObjetoConteudo).HasName("XPK_TCS_OBJETO_CONTEUDO");

        builder.ToTable("TCS_OBJETO_CONTEUDO", "LX_TCS");

        builder.Property(e => e.IdObjetoConteudo).HasColumnName("ID_OBJETO_CONTEUDO");
        // No HasMaxLength is given, so on SQL Server this becomes varchar(max). IsRequired makes
        // it NOT NULL, so saving an entity whose ConteudoXml is null fails.
        builder.Property(e => e.ConteudoXml).IsRequired().IsUnicode(false).HasColumnName("CONTEUDO_XML");
        builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // IdObjeto is mapped here only as a column, with no HasOne configured for it in this map.
        builder.Property(e => e.IdObjeto).HasColumnName("ID_OBJETO");
        builder.Property(e => e.LxConteudoObjeto).HasColumnName("LX_CONTEUDO_OBJETO");

        // Links each content row to its IdMelravia parent; the constraint name must match the
        // existing database constraint for migrations to line up.
        builder.HasOne(d => d.IdMelraviaNavigation).WithMany(p => p.TcsObjetoConteudos)
            .HasForeignKey(d => d.IdMelravia)
            .HasConstraintName("FK_TCS_OBJETO_CONTEUD_90E79388");
    }
}

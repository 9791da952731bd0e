/*
 * Maps the pack entity onto PRD_PACK in the LX_PRD schema. It ties each pack to an article and to
 * three attribute definitions. Its primary key is the target of the pack foreign key set up in
 * PrdPackItemMap, which fills the PrdPackItems collection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdPackMap : IEntityTypeConfiguration<PrdPack>
{
    public void Configure(EntityTypeBuilder<PrdPack> builder)
    {
        builder.HasKey(e => e.IdPack).HasName("XPK_PRD_PACK");

        builder.ToTable("PRD_PACK", "LX_PRD");

        builder.HasIndex(e => e.IdArtigo, "IX_ID_ARTIGO");

        builder.HasIndex(e => e.IdAtributoDefinicaoPack1, "IX_ID_ATRIBUTO_DEFINICAO_PACK_1");

        builder.HasIndex(e => e.IdAtributoDefinicaoPack2, "IX_ID_ATRIBUTO_DEFINICAO_PACK_2");

        builder.HasIndex(e => e.IdAtributoDefinicaoPack3, "IX_ID_ATRIBUTO_DEFINICAO_PACK_3");

        builder.HasIndex(e => e.IdArtigo, "IX_PRD_PACK_ID_ARTIGO");

        builder.Property(e => e.IdPack).HasColumnName("ID_PACK");
        // Non-Unicode text of at most 60 characters that cannot be null. EF Core does not cut
        // longer text, so the database rejects it on save.
        builder.Property(e => e.DescPack).HasColumnName("DESC_PACK").IsUnicode(false).HasMaxLength(60).IsRequired();
        builder.Property(e => e.IdArtigo).HasColumnName("ID_ARTIGO");
        builder.Property(e => e.IdAtributoDefinicaoPack1).HasColumnName("ID_ATRIBUTO_DEFINICAO_PACK_1");
        builder.Property(e => e.IdAtributoDefinicaoPack2).HasColumnName("ID_ATRIBUTO_DEFINICAO_PACK_2");
        builder.Property(e => e.IdAtributoDefinicaoPack3).HasColumnName("ID_ATRIBUTO_DEFINICAO_PACK_3");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        // No delete behavior is given, so EF Core's convention for the nullability of IdArtigo
        // applies.
        builder.HasOne(d => d.IdArtigoNavigation).WithMany(p => p.PrdPacks)
            .HasForeignKey(d => d.IdArtigo)
            .HasConstraintName("FK_PRD_PACK_23F7EF14");

        // Only definition 1 is ClientSetNull. Tracked packs lose the reference, and the database
        // blocks deleting a definition that stored packs still use.
        builder.HasOne(d => d.IdAtributoDefinicaoPack1Navigation).WithMany(p => p.PrdPackIdAtributoDefinicaoPack1Navigations)
            .HasForeignKey(d => d.IdAtributoDefinicaoPack1)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_PACK_3DC56825");

        // Definitions 2 and 3 follow EF Core's default delete behavior for their key's
        // nullability.
        builder.HasOne(d => d.IdAtributoDefinicaoPack2Navigation).WithMany(p => p.PrdPackIdAtributoDefinicaoPack2Navigations)
            .HasForeignKey(d => d.IdAtributoDefinicaoPack2)
            .HasConstraintName("FK_PRD_PACK_2A0A7D7B");

        builder.HasOne(d => d.IdAtributoDefinicaoPack3Navigation).WithMany(p => p.PrdPackIdAtributoDefinicaoPack3Navigations)
            .HasForeignKey(d => d.IdAtributoDefinicaoPack3)
            .HasConstraintName("FK_PRD_PACK_EF5A698C");
    }
}

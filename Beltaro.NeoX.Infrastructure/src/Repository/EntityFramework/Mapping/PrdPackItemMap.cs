/*
 * Maps the pack item entity onto the PRD_PACK_ITEM table in the LX_PRD schema for Entity Framework
 * Core. Key, index, column and constraint names are spelled out so the model matches the existing
 * database objects. EF Core runs Configure while it builds the model once this class is applied.
 * It links each item to its pack and to three attribute rows, and gives the multiple quantity a
 * database default of zero.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdPackItemMap : IEntityTypeConfiguration<PrdPackItem>
{
    public void Configure(EntityTypeBuilder<PrdPackItem> builder)
    {
        builder.HasKey(e => e.IdPackItem).HasName("XPK_PRD_PACK_ITEM");

        builder.ToTable("PRD_PACK_ITEM", "LX_PRD");

        builder.HasIndex(e => e.IdAtributoPack1, "IX_ID_ATRIBUTO_PACK_1");

        builder.HasIndex(e => e.IdAtributoPack2, "IX_ID_ATRIBUTO_PACK_2");

        builder.HasIndex(e => e.IdAtributoPack3, "IX_ID_ATRIBUTO_PACK_3");

        builder.HasIndex(e => e.IdPack, "IX_ID_PACK");

        builder.HasIndex(e => e.IdPack, "IX_PRD_PACK_ITEM_ID_PACK");

        builder.Property(e => e.IdPackItem).HasColumnName("ID_PACK_ITEM");
        builder.Property(e => e.IdAtributoPack1).HasColumnName("ID_ATRIBUTO_PACK_1");
        builder.Property(e => e.IdAtributoPack2).HasColumnName("ID_ATRIBUTO_PACK_2");
        builder.Property(e => e.IdAtributoPack3).HasColumnName("ID_ATRIBUTO_PACK_3");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPack).HasColumnName("ID_PACK");

        builder.Property(e => e.QtdeMultiplo)
            .HasColumnName("QTDE_MULTIPLO")
            .HasDefaultValueSql("((0))");

        // ClientSetNull clears IdAtributoPack1 only on items the context is tracking. The
        // constraint itself takes no action on delete, so the database refuses to delete an
        // attribute row that untracked items still reference.
        builder.HasOne(d => d.IdAtributoPack1Navigation).WithMany(p => p.PrdPackItemIdAtributoPacks1)
            .HasForeignKey(d => d.IdAtributoPack1)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_PACK_ITEM_854EE227");

        // With no OnDelete here, EF Core's convention for this key's nullability decides the
        // delete behavior, unlike attribute 1 above.
        builder.HasOne(d => d.IdAtributoPack2Navigation).WithMany(p => p.PrdPackItemIdAtributoPacks2)
            .HasForeignKey(d => d.IdAtributoPack2)
            .HasConstraintName("FK_PRD_PACK_ITEM_40C53EDB");

        builder.HasOne(d => d.IdAtributoPack3Navigation).WithMany(p => p.PrdPackItemIdAtributoPacks3)
            .HasForeignKey(d => d.IdAtributoPack3)
            .HasConstraintName("FK_PRD_PACK_ITEM_39B9458F");

        // Deleting a pack never removes its items here; tracked items get IdPack cleared, and
        // other rows block the delete.
        builder.HasOne(d => d.IdPackNavigation).WithMany(p => p.PrdPackItems)
            .HasForeignKey(d => d.IdPack)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_PACK_ITEM_3F09465B");
    }
}

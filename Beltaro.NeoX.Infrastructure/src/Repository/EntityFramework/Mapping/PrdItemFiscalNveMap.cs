/*
 * Maps the PrdItemFiscalNve entity to table LX_PRD.PRD_ITEM_FISCAL_NVE for Entity Framework Core,
 * so that Configure runs once while the model is built and every query or save of this entity uses
 * the result. The row shares its key with a parent item fiscal in a one-to-one link. It holds
 * eight attribute slots and eight specification slots, and each slot is its own foreign key with
 * its own inverse collection on the referenced entity. Keys, indexes and constraints are named
 * explicitly, so any schema generated from this model keeps these names instead of EF's
 * conventional ones.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Mapeamento da entidade <see cref="PrdItemFiscalNve"/> (tabela LX_PRD.PRD_ITEM_FISCAL_NVE).
/// </summary>
public class PrdItemFiscalNveMap : IEntityTypeConfiguration<PrdItemFiscalNve>
{
    /// <inheritdoc />
    public void Configure(EntityTypeBuilder<PrdItemFiscalNve> builder)
    {
        // IdItemFiscal is both the primary key and the foreign key to the parent item, so a parent
        // can have at most one of these rows.
        builder.HasKey(e => e.IdItemFiscal).HasName("XPK_PRD_ITEM_FISCAL_NVE");

        // The second argument is the schema. Without it the table would be looked up in the
        // connection's default schema.
        builder.ToTable("PRD_ITEM_FISCAL_NVE", "LX_PRD");

        // This index covers the same single column as the primary key, but it is declared under
        // its own name, so the model describes it as a separate index.
        builder.HasIndex(e => e.IdItemFiscal, "IX_ID_ITEM_FISCAL");

        // The attribute and specification columns each get a single-column index, one per slot.
        builder.HasIndex(e => e.IdNveAtributo1, "IX_ID_NVE_ATRIBUTO_1");

        builder.HasIndex(e => e.IdNveAtributo2, "IX_ID_NVE_ATRIBUTO_2");

        builder.HasIndex(e => e.IdNveAtributo3, "IX_ID_NVE_ATRIBUTO_3");

        builder.HasIndex(e => e.IdNveAtributo4, "IX_ID_NVE_ATRIBUTO_4");

        builder.HasIndex(e => e.IdNveAtributo5, "IX_ID_NVE_ATRIBUTO_5");

        builder.HasIndex(e => e.IdNveAtributo6, "IX_ID_NVE_ATRIBUTO_6");

        builder.HasIndex(e => e.IdNveAtributo7, "IX_ID_NVE_ATRIBUTO_7");

        builder.HasIndex(e => e.IdNveAtributo8, "IX_ID_NVE_ATRIBUTO_8");

        builder.HasIndex(e => e.IdNveEspecificacao1, "IX_ID_NVE_ESPECIFICACAO_1");

        builder.HasIndex(e => e.IdNveEspecificacao2, "IX_ID_NVE_ESPECIFICACAO_2");

        builder.HasIndex(e => e.IdNveEspecificacao3, "IX_ID_NVE_ESPECIFICACAO_3");

        builder.HasIndex(e => e.IdNveEspecificacao4, "IX_ID_NVE_ESPECIFICACAO_4");

        builder.HasIndex(e => e.IdNveEspecificacao5, "IX_ID_NVE_ESPECIFICACAO_5");

        builder.HasIndex(e => e.IdNveEspecificacao6, "IX_ID_NVE_ESPECIFICACAO_6");

        builder.HasIndex(e => e.IdNveEspecificacao7, "IX_ID_NVE_ESPECIFICACAO_7");

        builder.HasIndex(e => e.IdNveEspecificacao8, "IX_ID_NVE_ESPECIFICACAO_8");

        // ValueGeneratedNever stops EF from expecting a database-generated value. The caller must
        // copy the parent item's id into this property before inserting, or the row is saved with
        // the property's default value.
        builder.Property(e => e.IdItemFiscal).ValueGeneratedNever().HasColumnName("ID_ITEM_FISCAL");
        // This column is mapped as a plain value. No relationship is configured for it in this
        // mapping.
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // Each slot property maps to a column that differs only in its trailing number. The number
        // in the property name and the column name must match, or the slots would be read crossed
        // over.
        builder.Property(e => e.IdNveAtributo1).HasColumnName("ID_NVE_ATRIBUTO_1");
        builder.Property(e => e.IdNveAtributo2).HasColumnName("ID_NVE_ATRIBUTO_2");
        builder.Property(e => e.IdNveAtributo3).HasColumnName("ID_NVE_ATRIBUTO_3");
        builder.Property(e => e.IdNveAtributo4).HasColumnName("ID_NVE_ATRIBUTO_4");
        builder.Property(e => e.IdNveAtributo5).HasColumnName("ID_NVE_ATRIBUTO_5");
        builder.Property(e => e.IdNveAtributo6).HasColumnName("ID_NVE_ATRIBUTO_6");
        builder.Property(e => e.IdNveAtributo7).HasColumnName("ID_NVE_ATRIBUTO_7");
        builder.Property(e => e.IdNveAtributo8).HasColumnName("ID_NVE_ATRIBUTO_8");
        builder.Property(e => e.IdNveEspecificacao1).HasColumnName("ID_NVE_ESPECIFICACAO_1");
        builder.Property(e => e.IdNveEspecificacao2).HasColumnName("ID_NVE_ESPECIFICACAO_2");
        builder.Property(e => e.IdNveEspecificacao3).HasColumnName("ID_NVE_ESPECIFICACAO_3");
        builder.Property(e => e.IdNveEspecificacao4).HasColumnName("ID_NVE_ESPECIFICACAO_4");
        builder.Property(e => e.IdNveEspecificacao5).HasColumnName("ID_NVE_ESPECIFICACAO_5");
        builder.Property(e => e.IdNveEspecificacao6).HasColumnName("ID_NVE_ESPECIFICACAO_6");
        builder.Property(e => e.IdNveEspecificacao7).HasColumnName("ID_NVE_ESPECIFICACAO_7");
        builder.Property(e => e.IdNveEspecificacao8).HasColumnName("ID_NVE_ESPECIFICACAO_8");

        // With ClientSetNull, deleting a tracked parent item makes EF null this row's IdItemFiscal
        // in memory. The database constraint gets no cascade action, so the database does not
        // delete this row along with its parent.
        builder.HasOne(d => d.IdItemFiscalNavigation).WithOne(p => p.PrdItemFiscalNve)
            .HasForeignKey<PrdItemFiscalNve>(d => d.IdItemFiscal)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_ITEM_FISCAL_NV_7923D9B0");

        // Only slot 1 of the attributes sets the delete behavior explicitly. Slots 2 to 8 fall
        // back to EF's convention, which depends on whether the foreign key property is nullable.
        builder.HasOne(d => d.IdNveAtributo1Navigation).WithMany(p => p.PrdItemFiscalNveIdNveAtributo1Navigations)
            .HasForeignKey(d => d.IdNveAtributo1)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_ITEM_FISCAL_NV_3E242CE0");

        // Each slot names its own inverse collection because EF cannot attach one collection to
        // several foreign keys. For example, a row whose IdNveAtributo2 equals 5 appears in
        // PrdItemFiscalNveIdNveAtributo2Navigations of the entity with key 5, but not in that
        // entity's slot 1 or slot 3 collections.
        builder.HasOne(d => d.IdNveAtributo2Navigation).WithMany(p => p.PrdItemFiscalNveIdNveAtributo2Navigations)
            .HasForeignKey(d => d.IdNveAtributo2)
            .HasConstraintName("FK_PRD_ITEM_FISCAL_NV_70B4837E");

        builder.HasOne(d => d.IdNveAtributo3Navigation).WithMany(p => p.PrdItemFiscalNveIdNveAtributo3Navigations)
            .HasForeignKey(d => d.IdNveAtributo3)
            .HasConstraintName("FK_PRD_ITEM_FISCAL_NV_DB767535");

        builder.HasOne(d => d.IdNveAtributo4Navigation).WithMany(p => p.PrdItemFiscalNveIdNveAtributo4Navigations)
            .HasForeignKey(d => d.IdNveAtributo4)
            .HasConstraintName("FK_PRD_ITEM_FISCAL_NV_60F78EA0");

        builder.HasOne(d => d.IdNveAtributo5Navigation).WithMany(p => p.PrdItemFiscalNveIdNveAtributo5Navigations)
            .HasForeignKey(d => d.IdNveAtributo5)
            .HasConstraintName("FK_PRD_ITEM_FISCAL_NV_78E50C32");

        builder.HasOne(d => d.IdNveAtributo6Navigation).WithMany(p => p.PrdItemFiscalNveIdNveAtributo6Navigations)
            .HasForeignKey(d => d.IdNveAtributo6)
            .HasConstraintName("FK_PRD_ITEM_FISCAL_NV_DAB7226A");

        builder.HasOne(d => d.IdNveAtributo7Navigation).WithMany(p => p.PrdItemFiscalNveIdNveAtributo7Navigations)
            .HasForeignKey(d => d.IdNveAtributo7)
            .HasConstraintName("FK_PRD_ITEM_FISCAL_NV_BEE4E68B");

        builder.HasOne(d => d.IdNveAtributo8Navigation).WithMany(p => p.PrdItemFiscalNveIdNveAtributo8Navigations)
            .HasForeignKey(d => d.IdNveAtributo8)
            .HasConstraintName("FK_PRD_ITEM_FISCAL_NV_F06259A0");

        // Specification slot 1 follows the same pattern as attribute slot 1. It pins the delete
        // behavior to ClientSetNull, while specification slots 2 to 8 leave it to convention.
        builder.HasOne(d => d.IdNveEspecificacao1Navigation).WithMany(p => p.PrdItemFiscalNveIdNveEspecificacao1Navigations)
            .HasForeignKey(d => d.IdNveEspecificacao1)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_ITEM_FISCAL_NV_767A7086");

        builder.HasOne(d => d.IdNveEspecificacao2Navigation).WithMany(p => p.PrdItemFiscalNveIdNveEspecificacao2Navigations)
            .HasForeignKey(d => d.IdNveEspecificacao2)
            .HasConstraintName("FK_PRD_ITEM_FISCAL_NV_A9D5A092");

        builder.HasOne(d => d.IdNveEspecificacao3Navigation).WithMany(p => p.PrdItemFiscalNveIdNveEspecificacao3Navigations)
            .HasForeignKey(d => d.IdNveEspecificacao3)
            .HasConstraintName("FK_PRD_ITEM_FISCAL_NV_9E0F315B");

        builder.HasOne(d => d.IdNveEspecificacao4Navigation).WithMany(p => p.PrdItemFiscalNveIdNveEspecificacao4Navigations)
            .HasForeignKey(d => d.IdNveEspecificacao4)
            .HasConstraintName("FK_PRD_ITEM_FISCAL_NV_5CD0AE92");

        builder.HasOne(d => d.IdNveEspecificacao5Navigation).WithMany(p => p.PrdItemFiscalNveIdNveEspecificacao5Navigations)
            .HasForeignKey(d => d.IdNveEspecificacao5)
            .HasConstraintName("FK_PRD_ITEM_FISCAL_NV_405682A2");

        builder.HasOne(d => d.IdNveEspecificacao6Navigation).WithMany(p => p.PrdItemFiscalNveIdNveEspecificacao6Navigations)
            .HasForeignKey(d => d.IdNveEspecificacao6)
            .HasConstraintName("FK_PRD_ITEM_FISCAL_NV_D81AA451");

        builder.HasOne(d => d.IdNveEspecificacao7Navigation).WithMany(p => p.PrdItemFiscalNveIdNveEspecificacao7Navigations)
            .HasForeignKey(d => d.IdNveEspecificacao7)
            .HasConstraintName("FK_PRD_ITEM_FISCAL_NV_9B3804AC");

        // The constraint names follow a fixed prefix plus a suffix. They are kept verbatim, so
        // renaming one here would make EF treat it as a different constraint when comparing the
        // model against the schema.
        builder.HasOne(d => d.IdNveEspecificacao8Navigation).WithMany(p => p.PrdItemFiscalNveIdNveEspecificacao8Navigations)
            .HasForeignKey(d => d.IdNveEspecificacao8)
            .HasConstraintName("FK_PRD_ITEM_FISCAL_NV_0AFF72E6");
    }
}

/*
 * Maps the LnfItemFiscalItemPfj entity onto table LNF_ITEM_FISCAL_ITEM_PFJ in schema LX_LNF,
 * naming its key, its columns, two single-column indexes and two foreign keys. EF Core runs
 * Configure while it builds the model, so every name given here must match the existing database
 * object.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfItemFiscalItemPfjMap : IEntityTypeConfiguration<LnfItemFiscalItemPfj>
{
    public void Configure(EntityTypeBuilder<LnfItemFiscalItemPfj> builder)
    {
        builder.HasKey(e => e.IdItemFiscalItemPfj).HasName("XPK_LNF_ITEM_FISCAL_ITEM_PFJ");

        builder.ToTable("LNF_ITEM_FISCAL_ITEM_PFJ", "LX_LNF");

        builder.HasIndex(e => e.IdItemFiscal, "IX_ID_ITEM_FISCAL");

        builder.HasIndex(e => e.IdPfj, "IX_ID_PFJ");

        builder.Property(e => e.IdItemFiscalItemPfj).HasColumnName("ID_ITEM_FISCAL_ITEM_PFJ");
        // IsRequired makes the column NOT NULL, and IsUnicode(false) with length 50 gives a
        // non-Unicode varchar(50) on SQL Server rather than nvarchar; DescItemPfj below is not
        // marked required, so its nullability follows the entity property type.
        builder.Property(e => e.CodItemPjf)
            .IsRequired()
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasColumnName("COD_ITEM_PJF");
        builder.Property(e => e.DescItemPfj)
            .HasMaxLength(120)
            .IsUnicode(false)
            .HasColumnName("DESC_ITEM_PFJ");
        builder.Property(e => e.IdItemFiscal).HasColumnName("ID_ITEM_FISCAL");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPfj).HasColumnName("ID_PFJ");

        // ClientSetNull means EF Core sets IdItemFiscal to null on tracked dependents when the
        // principal is deleted, while the database constraint itself does not cascade; the IdPfj
        // relation below behaves the same way.
        builder.HasOne(d => d.IdItemFiscalNavigation).WithMany(p => p.LnfItemFiscalItemPfjs)
            .HasForeignKey(d => d.IdItemFiscal)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LNF_ITEM_FISCAL_IT_C0C83F8A");

        builder.HasOne(d => d.IdPfjNavigation).WithMany(p => p.LnfItemFiscalItemPfjs)
            .HasForeignKey(d => d.IdPfj)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LNF_ITEM_FISCAL_IT_85197ABD");
    }
}

/*
 * Maps CrmCategorium to table LX_CRM.CRM_CATEGORIA. It sets the key, one plain index and two
 * unique indexes, the column names and types, and the link to the chain row through
 * ID_BANDEIRA_REDE.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmCategoriumMap : IEntityTypeConfiguration<Entity.CrmCategorium>
{
    public void Configure(EntityTypeBuilder<Entity.CrmCategorium> builder)
    {
        builder.HasKey(e => e.IdCategoria)
            .HasName("XPK_CRM_CATEGORIA");

        builder.ToTable("CRM_CATEGORIA", "LX_CRM");

        builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

        // Within one ID_BELTARO and chain, a category code may appear only once; a duplicate
        // insert fails at SaveChanges.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdBandeiraRede, e.CodCategoria }, "XAK1_CRM_CATEGORIA")
            .IsUnique();

        // Ordem is also unique per ID_BELTARO and chain, so two categories cannot share a
        // position; reordering must avoid transient duplicates.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdBandeiraRede, e.Ordem }, "XAK2_CRM_CATEGORIA")
            .IsUnique();

        builder.Property(e => e.IdCategoria).HasColumnName("ID_CATEGORIA");
        // Both text columns are NOT NULL and non-Unicode with a length cap. On SQL Server,
        // COD_CATEGORIA becomes varchar(30) and DESC_CATEGORIA becomes varchar(100).
        builder.Property(e => e.CodCategoria)
            .IsRequired()
            .HasMaxLength(30)
            .IsUnicode(false)
            .HasColumnName("COD_CATEGORIA");
        builder.Property(e => e.DescCategoria)
            .IsRequired()
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("DESC_CATEGORIA");
        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.Ordem).HasColumnName("ORDEM");
        // numeric(5, 2) keeps three integer digits and two decimals, so PERCENTUAL can hold values
        // from -999.99 to 999.99. A value such as 1000 overflows when it is saved.
        builder.Property(e => e.Percentual)
            .HasColumnType("numeric(5, 2)")
            .HasColumnName("PERCENTUAL");

        // With ClientSetNull, deleting a chain does not cascade. EF clears IdBandeiraRede only on
        // the categories it is tracking, and any untracked category row that still points at the
        // chain makes the database reject the delete.
        builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.CrmCategoria)
            .HasForeignKey(d => d.IdBandeiraRede)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_CATEGORIA_5178F278");
    }
}

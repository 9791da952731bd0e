/*
 * Maps LjvCtrlLogGuid to LJV_CTRL_LOG_GUID in schema LX_LJV as a one-to-one pairing. ValorNovo is
 * the primary key and ValorAntigo has a unique index with fill factor 80.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvCtrlLogGuidMap : IEntityTypeConfiguration<Entity.LjvCtrlLogGuid>
{
    public void Configure(EntityTypeBuilder<Entity.LjvCtrlLogGuid> builder)
    {
        builder.HasKey(e => e.ValorNovo).HasName("PK__LJV_CTRL__F75ACE38EFB71696");

        builder.ToTable("LJV_CTRL_LOG_GUID", "LX_LJV");

        builder.HasIndex(e => e.ValorAntigo, "XAK_LJV_CTRL_LOG_GUID")
            .IsUnique()
            .HasFillFactor(80);

        // Not generated by EF or the database; callers assign it.
        builder.Property(e => e.ValorNovo)
            .ValueGeneratedNever()
            .HasColumnName("VALOR_NOVO");
        builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
    }
}

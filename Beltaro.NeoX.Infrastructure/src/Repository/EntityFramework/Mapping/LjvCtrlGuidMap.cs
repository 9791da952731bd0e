/*
 * Maps LjvCtrlGuid to LJV_CTRL_GUID in schema LX_LJV. ValorNovo is the key and ValorAntigo is
 * unique, so each row pairs two values found nowhere else.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvCtrlGuidMap : IEntityTypeConfiguration<Entity.LjvCtrlGuid>
{
    public void Configure(EntityTypeBuilder<Entity.LjvCtrlGuid> builder)
    {
        builder.HasKey(e => e.ValorNovo).HasName("PK__LJV_CTRL__F75ACE389024F87F");

        builder.ToTable("LJV_CTRL_GUID", "LX_LJV");

        builder.HasIndex(e => e.ValorAntigo, "XAK_LJV_CTRL_GUID")
            .IsUnique()
            .HasFillFactor(80);

        // EF never generates this key, so it must be set before saving.
        builder.Property(e => e.ValorNovo)
            .ValueGeneratedNever()
            .HasColumnName("VALOR_NOVO");
        builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
    }
}

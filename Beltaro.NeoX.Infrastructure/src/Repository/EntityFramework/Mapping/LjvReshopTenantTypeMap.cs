/*
 * Maps LjvReshopTenantType to LX_LJV.LJV_RESHOP_TENANT_TYPE. With no HasKey call, EF Core's
 * convention makes the Id property the primary key, bound here to column ID. DescType is a NOT
 * NULL varchar(100).
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvReshopTenantTypeMap : IEntityTypeConfiguration<LjvReshopTenantType>
{
    public void Configure(EntityTypeBuilder<LjvReshopTenantType> builder)
    {
        builder.ToTable("LJV_RESHOP_TENANT_TYPE", "LX_LJV");

        builder.Property(e => e.Id).HasColumnName("ID");

        builder.Property(e => e.DescType)
            .IsRequired()
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("DESC_TYPE");
    }
}

/*
 * Maps LjvModulo to LJV_MODULO in schema LX_LJV, with only a key and two columns and no indexes or
 * relationships.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvModuloMap : IEntityTypeConfiguration<LjvModulo>
    {
        public void Configure(EntityTypeBuilder<LjvModulo> builder)
        {
            builder.HasKey(e => e.IdModulo)
                .HasName("XPK_LJV_MODULO");

            builder.ToTable("LJV_MODULO", "LX_LJV");

            builder.Property(e => e.IdModulo)
                .HasColumnName("ID_MODULO");

            // IsRequired makes DESC_MODULO NOT NULL, so a null description fails on save, and
            // IsUnicode(false) makes it varchar(100).
            builder.Property(e => e.DescModulo)
                .IsRequired()
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("DESC_MODULO");

            builder.Property(e => e.Inativo)
                .HasColumnName("INATIVO");
        }
    }
}

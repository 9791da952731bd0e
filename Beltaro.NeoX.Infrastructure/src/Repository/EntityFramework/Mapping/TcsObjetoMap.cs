/*
 * Maps TcsObjeto to LX_TCS.TCS_OBJETO, with ID_OBJETO as the named primary key and DESC_OBJETO as
 * a unique, required description.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsObjetoMap : IEntityTypeConfiguration<TcsObjeto>
{
    public void Configure(EntityTypeBuilder<TcsObjeto> builder)
    {
        builder.HasKey(e => e.IdObjeto).HasName("XPK_TCS_OBJETO");

        builder.ToTable("TCS_OBJETO", "LX_TCS");

        // The unique index XAK1_TCS_OBJETO means no two rows may share a DescObjeto, so saving a
        // duplicate description fails with a database update error.
        builder.HasIndex(e => e.DescObjeto, "XAK1_TCS_OBJETO").IsUnique();

        builder.Property(e => e.IdObjeto).HasColumnName("ID_OBJETO");
        // ClasseNome and PathObjeto have no IsRequired, so their nullability follows the entity's
        // property types. PathObjeto allows up to 2000 non-Unicode characters.
        builder.Property(e => e.ClasseNome).HasMaxLength(250).IsUnicode(false).HasColumnName("CLASSE_NOME");
        builder.Property(e => e.DescObjeto).IsRequired().HasMaxLength(60).IsUnicode(false).HasColumnName("DESC_OBJETO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.LxTipoObjeto).HasColumnName("LX_TIPO_OBJETO");
        builder.Property(e => e.PathObjeto).HasMaxLength(2000).IsUnicode(false).HasColumnName("PATH_OBJETO");
    }
}

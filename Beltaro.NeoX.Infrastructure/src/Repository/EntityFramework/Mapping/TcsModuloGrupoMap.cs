/*
 * Maps module groups to LX_TCS.TCS_MODULO_GRUPO with only their key and columns; the link to their
 * assigned modules is configured from the TcsModuloDoGrupoMap side.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class TcsModuloGrupoMap : IEntityTypeConfiguration<TcsModuloGrupo>
    {
        public void Configure(EntityTypeBuilder<TcsModuloGrupo> builder)
        {
            builder.HasKey(e => e.IdGrupoModulo)
                .HasName("XPK_TCS_MODULO_GRUPO");

            builder.ToTable("TCS_MODULO_GRUPO", "LX_TCS");

            builder.Property(e => e.IdGrupoModulo).HasColumnName("ID_GRUPO_MODULO");
            // The description is required, holds at most 60 characters and is non-Unicode, so on
            // SQL Server it becomes varchar(60) NOT NULL.
            builder.Property(e => e.DescGrupoModulo)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_GRUPO_MODULO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdTcsAplicativo).HasColumnName("ID_TCS_APLICATIVO");
        }
    }
}

/*
 * Maps module-to-group assignments to LX_TCS.TCS_MODULO_DO_GRUPO, with their own surrogate key and
 * a link back to the module group.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class TcsModuloDoGrupoMap : IEntityTypeConfiguration<TcsModuloDoGrupo>
    {
        public void Configure(EntityTypeBuilder<TcsModuloDoGrupo> builder)
        {
            builder.HasKey(e => e.IdModuloDoGrupo)
                .HasName("XPK_TCS_MODULO_DO_GRUPO");

            builder.ToTable("TCS_MODULO_DO_GRUPO", "LX_TCS");

            builder.HasIndex(e => e.IdGrupoModulo, "IX_ID_GRUPO_MODULO");

            // This alternate key lets a module be placed in a given group only once, so inserting
            // the same (IdGrupoModulo, IdModulo) pair twice fails in the database.
            builder.HasIndex(e => new { e.IdGrupoModulo, e.IdModulo }, "XAK1_TCS_MODULO_DO_GRUPO")
                .IsUnique();

            builder.Property(e => e.IdModuloDoGrupo).HasColumnName("ID_MODULO_DO_GRUPO");
            builder.Property(e => e.IdGrupoModulo).HasColumnName("ID_GRUPO_MODULO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdModulo).HasColumnName("ID_MODULO");

            // No OnDelete is set, so the EF Core default applies, chosen by whether IdGrupoModulo
            // is nullable; IdModulo gets no navigation here.
            builder.HasOne(d => d.IdGrupoModuloNavigation)
                .WithMany(p => p.TcsModuloDoGrupos)
                .HasForeignKey(d => d.IdGrupoModulo)
                .HasConstraintName("FK_TCS_MODULO_DO_GRUP_AF8844E9");
        }
    }
}

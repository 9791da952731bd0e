/*
 * Maps PrdMercadologicoGrupo to LX_PRD.PRD_MERCADOLOGICO_GRUPO as a hierarchy within one table. A
 * group's IdPrdGrupoMercadologicoSuperior refers to another group, and that group lists its
 * children in InverseIdPrdGrupoMercadologicoSuperiorNavigation. Besides the key, the table gets an
 * index on the parent column and a unique index on IdBeltaro plus description.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdMercadologicoGrupoMap : IEntityTypeConfiguration<PrdMercadologicoGrupo>
    {
        public void Configure(EntityTypeBuilder<PrdMercadologicoGrupo> builder)
        {
            builder.HasKey(e => e.IdPrdGrupoMercadologico)
                .HasName("XPK_PRD_MERCADOLOGICO_GRUPO");

            builder.ToTable("PRD_MERCADOLOGICO_GRUPO", "LX_PRD");

            // Indexing the parent column lets a query for a group's direct children use an index
            // seek instead of a table scan.
            builder.HasIndex(e => e.IdPrdGrupoMercadologicoSuperior, "IX_ID_PRD_GRUPO_MERCADOLOGICO_SUPERIOR");

            // A description must be unique per IdBeltaro, so two groups with the same name under
            // different parents still collide.
            builder.HasIndex(e => new { e.IdBeltaro, e.DescPrdGrupoMercadologico }, "XAK1_PRD_MERCADOLOGICO_SUPERIOR")
                .IsUnique();

            builder.Property(e => e.IdPrdGrupoMercadologico).HasColumnName("ID_PRD_GRUPO_MERCADOLOGICO");

            // Required, non-Unicode and limited to 60, so on SQL Server this is varchar(60) NOT
            // NULL. It is also the second column of the unique index above.
            builder.Property(e => e.DescPrdGrupoMercadologico)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_PRD_GRUPO_MERCADOLOGICO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdPrdGrupoMercadologicoSuperior).HasColumnName("ID_PRD_GRUPO_MERCADOLOGICO_SUPERIOR");

            builder.Property(e => e.Inativo).HasColumnName("INATIVO");

            // Both ends of this relationship are PrdMercadologicoGrupo, so a loaded group's parent
            // and children are tracked as entities of the same type, one level per navigation
            // step.
            builder.HasOne(d => d.IdPrdGrupoMercadologicoSuperiorNavigation)
                .WithMany(p => p.InverseIdPrdGrupoMercadologicoSuperiorNavigation)
                .HasForeignKey(d => d.IdPrdGrupoMercadologicoSuperior)
                .HasConstraintName("FK_PRD_MERCADOLOGICO__45D23868");
        }
    }
}

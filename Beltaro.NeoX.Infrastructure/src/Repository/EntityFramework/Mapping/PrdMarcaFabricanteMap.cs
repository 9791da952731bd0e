/*
 * Maps PrdMarcaFabricante to LX_PRD.PRD_MARCA_FABRICANTE as a one-to-one extension of the entity
 * reached through IdMarcaFabricanteAtributoNavigation. IdMarcaFabricanteAtributo is both the
 * primary key and the foreign key, so each row shares its key value with one principal row.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdMarcaFabricanteMap : IEntityTypeConfiguration<PrdMarcaFabricante>
    {
        public void Configure(EntityTypeBuilder<PrdMarcaFabricante> builder)
        {
            builder.HasKey(e => e.IdMarcaFabricanteAtributo)
                .HasName("XPK_PRD_MARCA_FABRICANTE");

            builder.ToTable("PRD_MARCA_FABRICANTE", "LX_PRD");

            builder.HasIndex(e => e.IdMarcaFabricanteAtributo, "IX_ID_MARCA_FABRICANTE_ATRIBUTO");

            // With ValueGeneratedNever, EF Core does not expect the database to generate this key,
            // so the value has to be set, by hand or through the related principal, before insert.
            builder.Property(e => e.IdMarcaFabricanteAtributo)
                .ValueGeneratedNever()
                .HasColumnName("ID_MARCA_FABRICANTE_ATRIBUTO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IndicaMarcaPropria).HasColumnName("INDICA_MARCA_PROPRIA");

            // ClientSetNull creates the database constraint without a cascading delete.
            builder.HasOne(d => d.IdMarcaFabricanteAtributoNavigation)
                .WithOne(p => p.PrdMarcaFabricante)
                .HasForeignKey<PrdMarcaFabricante>(d => d.IdMarcaFabricanteAtributo)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_MARCA_FABRICAN_41ACDB67");
        }
    }
}

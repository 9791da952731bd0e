/*
 * Maps PrdCorBasica onto LX_PRD.PRD_COR_BASICA for EF Core. It sets up a one-to-one link that
 * shares the primary key IdCorAtributo, and a many-to-one link through IdGrupoCorAtributo.
 */
#nullable disable
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdCorBasicaMap : IEntityTypeConfiguration<PrdCorBasica>
    {
        public void Configure(EntityTypeBuilder<PrdCorBasica> builder)
        {
            builder.HasKey(e => e.IdCorAtributo)
            .HasName("XPK_PRD_COR_BASICA");

            builder.ToTable("PRD_COR_BASICA", "LX_PRD");

            builder.HasIndex(e => e.IdCorAtributo, "IX_ID_COR_ATRIBUTO");

            builder.HasIndex(e => e.IdGrupoCorAtributo, "IX_ID_GRUPO_COR_ATRIBUTO");

            // The key is never generated because it is also the one-to-one foreign key. Each
            // attribute therefore has at most one row here, and the caller must supply its id.
            builder.Property(e => e.IdCorAtributo)
            .ValueGeneratedNever()
            .HasColumnName("ID_COR_ATRIBUTO");

            builder.Property(e => e.IdGrupoCorAtributo)
            .HasColumnName("ID_GRUPO_COR_ATRIBUTO");

            builder.Property(e => e.IdBeltaro)
            .HasColumnName("ID_BELTARO");

            builder.Property(e => e.Ordem)
            .HasColumnName("ORDEM");

            // When an insert leaves Rgb at its CLR default, EF Core omits the column and the
            // database fills in 0.
            builder.Property(e => e.Rgb)
            .HasColumnName("RGB")
            .HasDefaultValueSql("((0))");

            builder.HasOne(d => d.IdCorAtributoNavigation)
            .WithOne(p => p.PrdCorBasicaIdCorAtributo)
            .HasForeignKey<PrdCorBasica>(d => d.IdCorAtributo)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_COR_BASICA_C8A86855");

            // There is no OnDelete here, so EF Core's default applies, chosen by whether
            // IdGrupoCorAtributo is nullable.
            builder.HasOne(d => d.IdGrupoCorAtributoNavigation)
            .WithMany(p => p.PrdCorBasicaIdGrupoCorAtributos)
            .HasForeignKey(d => d.IdGrupoCorAtributo)
            .HasConstraintName("FK_PRD_COR_BASICA_5C641F3E");
        }
    }
}

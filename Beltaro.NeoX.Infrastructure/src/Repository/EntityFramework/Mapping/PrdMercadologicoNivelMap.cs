/*
 * Maps PrdMercadologicoNivel onto LX_PRD.PRD_MERCADOLOGICO_NIVEL for EF Core, giving each row a
 * numbered level inside a group and tying it to an attribute definition through two foreign keys.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdMercadologicoNivelMap : IEntityTypeConfiguration<PrdMercadologicoNivel>
{
    public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<PrdMercadologicoNivel> builder)
    {
        builder.HasKey(e => e.IdPrdMercadologicoNivel).HasName("XPK_PRD_MERCADOLOGICO_NIVEL");

        builder.ToTable("PRD_MERCADOLOGICO_NIVEL", "LX_PRD");

        // Non-unique indexes back the two foreign keys; the unique index below starts with
        // IdBeltaro, so it cannot serve lookups by group alone.
        builder.HasIndex(e => e.IdAtributoDefinicao, "IX_ID_ATRIBUTO_DEFINICAO");

        builder.HasIndex(e => e.IdPrdGrupoMercadologico, "IX_ID_PRD_GRUPO_MERCADOLOGICO");

        // Each level number can appear only once per IdBeltaro and group; for example, two level 1
        // rows in the same group and IdBeltaro are rejected.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdPrdGrupoMercadologico, e.NivelMercadologico }, "XAK1_PRD_MERCADOLOGICO_NIVEL").IsUnique();

        builder.Property(e => e.IdPrdMercadologicoNivel).HasColumnName("ID_PRD_MERCADOLOGICO_NIVEL");
        builder.Property(e => e.IdAtributoDefinicao).HasColumnName("ID_ATRIBUTO_DEFINICAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPrdGrupoMercadologico).HasColumnName("ID_PRD_GRUPO_MERCADOLOGICO");
        builder.Property(e => e.NivelMercadologico).HasColumnName("NIVEL_MERCADOLOGICO");

        // The Navigation-suffixed properties are references to the related rows. Delete behaviour
        // for both links is left to EF's convention, which depends on whether each foreign key is
        // nullable.
        builder.HasOne(d => d.IdAtributoDefinicaoNavigation).WithMany(p => p.PrdMercadologicoNivels)
            .HasForeignKey(d => d.IdAtributoDefinicao)
            .HasConstraintName("FK_PRD_MERCADOLOGICO__B54ECE80");

        builder.HasOne(d => d.IdPrdGrupoMercadologicoNavigation).WithMany(p => p.PrdMercadologicoNivels)
            .HasForeignKey(d => d.IdPrdGrupoMercadologico)
            .HasConstraintName("FK_PRD_MERCADOLOGICO__95CB4F18");
    }
}

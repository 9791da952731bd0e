/*
 * Maps PrdGrupoClasse onto LX_PRD.PRD_GRUPO_CLASSE for EF Core. It configures no relationships,
 * only a key, a required description and IdBeltaro, which together with the description form an
 * alternate unique key.
 */
#nullable disable
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdGrupoClasseMap : IEntityTypeConfiguration<PrdGrupoClasse>
    {
        public void Configure(EntityTypeBuilder<PrdGrupoClasse> builder)
        {
            builder.HasKey(e => e.IdGrupoClasse)
            .HasName("XPK_PRD_GRUPO_CLASSE");

            builder.ToTable("PRD_GRUPO_CLASSE", "LX_PRD");

            // Unique on (IdBeltaro, DescGrupoClasse): the same description may repeat only under a
            // different IdBeltaro; a duplicate pair fails on save.
            builder.HasIndex(e => new { e.IdBeltaro, e.DescGrupoClasse }, "XAK1_PRD_GRUPO_CLASSE")
            .IsUnique();

            // No ValueGeneratedNever is set here, so EF Core's key convention decides whether the
            // database generates IdGrupoClasse.
            builder.Property(e => e.IdGrupoClasse)
            .HasColumnName("ID_GRUPO_CLASSE");

            // Required and non-Unicode, so on SQL Server this is varchar(60) NOT NULL.
            builder.Property(e => e.DescGrupoClasse)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_GRUPO_CLASSE");

            builder.Property(e => e.IdBeltaro)
            .HasColumnName("ID_BELTARO");
        }
    }
}

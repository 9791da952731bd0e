/*
 * Maps the article integration entity onto LX_PRD.PRD_ARTIGO_INTEGRACAO, linking an article to an
 * integration system and carrying an inactive flag. Unlike the other maps, it declares no indexes
 * and no column lengths.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Mapping;

public class PrdArtigoIntegracaoMap : IEntityTypeConfiguration<Entity.PrdArtigoIntegracao>
{
    public void Configure(EntityTypeBuilder<Entity.PrdArtigoIntegracao> builder)
    {
        builder.ToTable("PRD_ARTIGO_INTEGRACAO", "LX_PRD");
        builder.HasKey(e => e.IdArtigoIntegracao).HasName("PK__PRD_ARTI__F5BA9108A4830890");
        builder.Property(e => e.IdArtigoIntegracao).HasColumnName("ID_ARTIGO_INTEGRACAO");
        builder.Property(e => e.IdSistemaIntegracao).HasColumnName("ID_SISTEMA_INTEGRACAO");
        builder.Property(e => e.IdArtigo).HasColumnName("ID_ARTIGO");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");

        // IdPrdArtigo is the article navigation reached through IdArtigo, not a key value. Neither
        // link sets OnDelete, so delete behaviour follows EF's default for the nullability of each
        // foreign key.
        builder.HasOne(d => d.IdPrdArtigo).WithMany(p => p.PrdArtigoIntegracaoList).HasForeignKey(d => d.IdArtigo).HasConstraintName("FK_PRD_ARTIGO_INTEGRACAO");

        builder.HasOne(d => d.IdTcsSistemaIntegracaoNavigation).WithMany(p => p.PrdArtigoIntegracaoList).HasForeignKey(d => d.IdSistemaIntegracao).HasConstraintName("FK_ARTIGO_SISTEMA_INTEGRACAO");

    }
}

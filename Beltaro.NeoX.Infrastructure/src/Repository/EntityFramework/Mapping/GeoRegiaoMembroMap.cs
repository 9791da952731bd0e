/*
 * Configures how EF Core maps GeoRegiaoMembro to LX_GEO.GEO_REGIAO_MEMBRO. It sets the primary key
 * name, one index on each of the six foreign key columns, an explicit column name for every
 * property, and six relationships. EF Core runs Configure while it builds the model, so every
 * table, column and constraint name here must match the database exactly, or queries fail at run
 * time.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class GeoRegiaoMembroMap : IEntityTypeConfiguration<GeoRegiaoMembro>
{
    public void Configure(EntityTypeBuilder<GeoRegiaoMembro> builder)
    {
        builder.HasKey(e => e.IdMembroGeoRegiao).HasName("XPK_GEO_REGIAO_MEMBRO");

        builder.ToTable("GEO_REGIAO_MEMBRO", "LX_GEO");

        // The index names are given explicitly so they match the database instead of the
        // IX_Table_Column names EF Core would generate.
        builder.HasIndex(e => e.IdCepFinal, "IX_ID_CEP_FINAL");

        builder.HasIndex(e => e.IdCepInicial, "IX_ID_CEP_INICIAL");

        builder.HasIndex(e => e.IdGeoRegiao, "IX_ID_GEO_REGIAO");

        builder.HasIndex(e => e.IdMunicipio, "IX_ID_MUNICIPIO");

        builder.HasIndex(e => e.IdPais, "IX_ID_PAIS");

        builder.HasIndex(e => e.IdUf, "IX_ID_UF");

        // Each property is mapped by name because the upper-case column names differ from the
        // names EF Core would infer.
        builder.Property(e => e.IdMembroGeoRegiao).HasColumnName("ID_MEMBRO_GEO_REGIAO");
        builder.Property(e => e.IdCepFinal).HasColumnName("ID_CEP_FINAL");
        builder.Property(e => e.IdCepInicial).HasColumnName("ID_CEP_INICIAL");
        builder.Property(e => e.IdGeoRegiao).HasColumnName("ID_GEO_REGIAO");
        builder.Property(e => e.IdMunicipio).HasColumnName("ID_MUNICIPIO");
        builder.Property(e => e.IdPais).HasColumnName("ID_PAIS");
        builder.Property(e => e.IdUf).HasColumnName("ID_UF");

        // Each of the two CEP relationships names its own inverse collection, so EF Core keeps
        // IdCepFinal and IdCepInicial as separate foreign keys.
        builder.HasOne(d => d.GeoCepFinal).WithMany(p => p.GeoRegiaoMembroIdCepFinais)
            .HasForeignKey(d => d.IdCepFinal)
            .HasConstraintName("FK_GEO_REGIAO_MEMBRO_DFCBECEE");

        builder.HasOne(d => d.GeoCepInicial).WithMany(p => p.GeoRegiaoMembroIdCepIniciais)
            .HasForeignKey(d => d.IdCepInicial)
            .HasConstraintName("FK_GEO_REGIAO_MEMBRO_6014E997");

        // Only this relationship sets a delete behavior. With ClientSetNull, EF Core nulls
        // IdGeoRegiao on tracked members when their GeoRegiao is deleted, and the database does no
        // cascade. The other five relationships use EF Core's default, which depends on whether
        // their foreign key property is nullable.
        builder.HasOne(d => d.GeoRegiao).WithMany(p => p.GeoRegiaoMembros)
            .HasForeignKey(d => d.IdGeoRegiao)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_GEO_REGIAO_MEMBRO_B554BE40");

        builder.HasOne(d => d.GeoMunicipio).WithMany(p => p.GeoRegiaoMembros)
            .HasForeignKey(d => d.IdMunicipio)
            .HasConstraintName("FK_GEO_REGIAO_MEMBRO_7F2929C1");

        builder.HasOne(d => d.GeoPais).WithMany(p => p.GeoRegiaoMembros)
            .HasForeignKey(d => d.IdPais)
            .HasConstraintName("FK_GEO_REGIAO_MEMBRO_27C23862");

        builder.HasOne(d => d.GeodUf).WithMany(p => p.GeoRegiaoMembros)
            .HasForeignKey(d => d.IdUf)
            .HasConstraintName("FK_GEO_REGIAO_MEMBRO_6142EEAC");
    }
}

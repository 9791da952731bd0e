/*
 * Configures how EF Core maps GeoUnidadeFederacao to LX_GEO.GEO_UNIDADE_FEDERACAO: its column
 * names, string limits, three indexes and the link to the country row through IdPais.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class GeoUnidadeFederacaoMap : IEntityTypeConfiguration<GeoUnidadeFederacao>
{
    public void Configure(EntityTypeBuilder<GeoUnidadeFederacao> builder)
    {
        builder.HasKey(e => e.IdUf).HasName("XPK_GEO_UNIDADE_FEDERACAO");

        builder.ToTable("GEO_UNIDADE_FEDERACAO", "LX_GEO");

        builder.HasIndex(e => e.IdPais, "IX_ID_PAIS");

        // A fill factor of 80 is a SQL Server index option that leaves about a fifth of each leaf
        // page free when the index is built, so inserts cause fewer page splits.
        builder.HasIndex(e => e.SiglaUf, "IX_SIGLA_UF")
            .HasFillFactor(80);

        // The same SiglaUf may appear under different IdPais values, but only once per IdPais; a
        // duplicate pair is rejected by the database on insert.
        builder.HasIndex(e => new { e.IdPais, e.SiglaUf }, "XAK1_GEO_UNIDADE_FEDERACAO").IsUnique();

        builder.Property(e => e.IdUf).HasColumnName("ID_UF");
        // IsUnicode(false) maps these strings to varchar rather than nvarchar, and the database
        // enforces the length limits when a row is saved.
        builder.Property(e => e.CodUfIbge)
            .HasMaxLength(3)
            .IsUnicode(false)
            .HasColumnName("COD_UF_IBGE");
        builder.Property(e => e.DescUf)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_UF");
        builder.Property(e => e.IdPais).HasColumnName("ID_PAIS");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.LxCodigoIdioma).HasColumnName("LX_CODIGO_IDIOMA");
        builder.Property(e => e.SiglaUf)
            .IsRequired()
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("SIGLA_UF");

        builder.HasOne(d => d.IdPaisNavigation).WithMany(p => p.GeoUnidadeFederacaos)
            .HasForeignKey(d => d.IdPais)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_GEO_UNIDADE_FEDERA_77CE2F76");
    }
}

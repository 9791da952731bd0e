/*
 * Maps PrdCatalogo onto LX_PRD.PRD_CATALOGO with names that match the schema. Its key
 * IdCatalogoAtributo is also the foreign key of a one-to-one relationship, so each row shares its
 * key value with its related row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdCatalogoMap : IEntityTypeConfiguration<PrdCatalogo>
{
    public void Configure(EntityTypeBuilder<PrdCatalogo> builder)
    {
        builder.HasKey(e => e.IdCatalogoAtributo).HasName("XPK_PRD_CATALOGO");

        builder.ToTable("PRD_CATALOGO", "LX_PRD");

        builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

        builder.HasIndex(e => e.IdCatalogoAtributo, "IX_ID_CATALOGO_ATRIBUTO");

        builder.HasIndex(e => e.IdColecaoAtributo, "IX_ID_COLECAO_ATRIBUTO");

        // There is no value generation, so the caller must set IdCatalogoAtributo to the related
        // row's key before inserting; EF does not expect the database to supply it.
        builder.Property(e => e.IdCatalogoAtributo).ValueGeneratedNever().HasColumnName("ID_CATALOGO_ATRIBUTO");
        // The datetime type is set explicitly instead of being left to the provider's default
        // date-time type, so stored values take that column type's precision.
        builder.Property(e => e.DataFinalCatalogo).HasColumnType("datetime").HasColumnName("DATA_FINAL_CATALOGO");
        builder.Property(e => e.DataInicialCatalogo).HasColumnType("datetime").HasColumnName("DATA_INICIAL_CATALOGO");
        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
        builder.Property(e => e.IdColecaoAtributo).HasColumnName("ID_COLECAO_ATRIBUTO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        // This property is paired with a SQL default of 1. EF leaves the column out of an INSERT
        // when the property holds its CLR default, so the database fills in 1.
        builder.Property(e => e.IndicaCatalogoLook).IsRequired().HasDefaultValueSql("((1))").HasColumnName("INDICA_CATALOGO_LOOK");
        builder.Property(e => e.Obs).HasMaxLength(250).IsUnicode(false).HasColumnName("OBS");

        builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.PrdCatalogos).HasForeignKey(d => d.IdBandeiraRede).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_PRD_CATALOGO_7F020979");

        builder.HasOne(d => d.IdCatalogoAtributoNavigation).WithOne(p => p.PrdCatalogo).HasForeignKey<PrdCatalogo>(d => d.IdCatalogoAtributo).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_PRD_CATALOGO_E9FB0F70");

        builder.HasOne(d => d.IdColecaoAtributoNavigation).WithMany(p => p.PrdCatalogos).HasForeignKey(d => d.IdColecaoAtributo).HasConstraintName("FK_PRD_CATALOGO_A2D39E0B");
    }
}

/*
 * Maps the SKU barcode entity onto table PRD_SKU_CODIGO_BARRA in schema LX_PRD for Entity
 * Framework Core, which calls Configure while it builds the model. It sets the key, the column
 * names and types, two indexes on IdSku, a database-side default, and the many-to-one link from
 * each barcode to its SKU.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdSkuCodigoBarraMap : IEntityTypeConfiguration<PrdSkuCodigoBarra>
{
    public void Configure(EntityTypeBuilder<PrdSkuCodigoBarra> builder)
    {
        builder.HasKey(e => e.IdSkuCodigoBarra).HasName("XPK_PRD_SKU_CODIGO_BARRA");

        builder.ToTable("PRD_SKU_CODIGO_BARRA", "LX_PRD");

        builder.HasIndex(e => e.IdSku, "IX_ID_SKU").HasFillFactor(95);

        builder.HasIndex(e => e.IdSku, "IX_PRD_SKU_CODIGO_BARRA_ID_SKU").HasFillFactor(95);

        builder.Property(e => e.IdSkuCodigoBarra).HasColumnName("ID_SKU_CODIGO_BARRA");
        // A non-Unicode fixed-length column of 25 characters, so on SQL Server a shorter code is
        // stored padded with trailing spaces.
        builder.Property(e => e.CodigoBarra)
            .IsRequired()
            .HasMaxLength(25)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("CODIGO_BARRA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdSku).HasColumnName("ID_SKU");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.IndicaAlternativo).HasColumnName("INDICA_ALTERNATIVO");
        builder.Property(e => e.IndicaGtinFiscal).HasColumnName("INDICA_GTIN_FISCAL");
        // The default is computed by the database, so EF leaves this column out of an INSERT when
        // the property holds its CLR default and reads the stored value back.
        builder.Property(e => e.LxTipoCodigoBarra)
            .HasDefaultValueSql("((9))")
            .HasColumnName("LX_TIPO_CODIGO_BARRA");

        // No OnDelete is given, so deleting a SKU follows EF's convention for the nullability of
        // IdSku.
        builder.HasOne(d => d.IdSkuNavigation).WithMany(p => p.PrdSkuCodigoBarras)
            .HasForeignKey(d => d.IdSku)
            .HasConstraintName("FK_PRD_SKU_CODIGO_BAR_C5BD3197");
    }
}

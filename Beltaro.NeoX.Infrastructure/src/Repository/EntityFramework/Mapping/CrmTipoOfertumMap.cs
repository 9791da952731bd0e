/*
 * Maps CrmTipoOfertum to LX_CRM.CRM_TIPO_OFERTA, a standalone table with no relationships
 * configured, holding a key, a short code, a description and two further columns.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmTipoOfertumMap : IEntityTypeConfiguration<CrmTipoOfertum>
{
    public void Configure(EntityTypeBuilder<CrmTipoOfertum> builder)
    {
        builder.HasKey(e => e.IdTipoOferta).HasName("XPK_CRM_TIPO_OFERTA");

        builder.ToTable("CRM_TIPO_OFERTA", "LX_CRM");

        // ValueGeneratedNever means EF never expects the database to produce this key, so every
        // new row must arrive with IdTipoOferta already set.
        builder.Property(e => e.IdTipoOferta)
            .ValueGeneratedNever()
            .HasColumnName("ID_TIPO_OFERTA");
        builder.Property(e => e.CodTipoOferta)
            .IsRequired()
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("COD_TIPO_OFERTA");
        builder.Property(e => e.DescTipoOferta)
            .IsRequired()
            .HasMaxLength(120)
            .IsUnicode(false)
            .HasColumnName("DESC_TIPO_OFERTA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.LxTipoOferta).HasColumnName("LX_TIPO_OFERTA");
    }
}

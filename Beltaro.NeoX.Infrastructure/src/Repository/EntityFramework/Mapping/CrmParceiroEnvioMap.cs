/*
 * Maps CrmParceiroEnvio to LX_CRM.CRM_PARCEIRO_ENVIO as a standalone table with no relationships.
 * It has a key, a required 60-character non-Unicode description, and the columns ID_BELTARO and
 * LX_TIPO_PARCEIRO.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmParceiroEnvioMap : IEntityTypeConfiguration<CrmParceiroEnvio>
{
    public void Configure(EntityTypeBuilder<CrmParceiroEnvio> builder)
    {
        builder.HasKey(e => e.IdParceiroEnvio).HasName("XPK_CRM_PARCEIRO_ENVIO");

        builder.ToTable("CRM_PARCEIRO_ENVIO", "LX_CRM");

        builder.Property(e => e.IdParceiroEnvio).HasColumnName("ID_PARCEIRO_ENVIO");
        builder.Property(e => e.DescParceiroEnvio)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_PARCEIRO_ENVIO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // LX_TIPO_PARCEIRO is given only a column name, so its type comes from the entity
        // property.
        builder.Property(e => e.LxTipoParceiro).HasColumnName("LX_TIPO_PARCEIRO");
    }
}

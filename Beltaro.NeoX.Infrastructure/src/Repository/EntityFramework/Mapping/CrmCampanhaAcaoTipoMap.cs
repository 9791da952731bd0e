/*
 * Maps CrmCampanhaAcaoTipo onto table CRM_CAMPANHA_ACAO_TIPO in schema LX_CRM, setting only its
 * key, column names and table; this mapping configures no relationship.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmCampanhaAcaoTipoMap : IEntityTypeConfiguration<CrmCampanhaAcaoTipo>
{
    public void Configure(EntityTypeBuilder<CrmCampanhaAcaoTipo> builder)
    {
        builder.HasKey(e => e.IdTipoAcao).HasName("XPK_CRM_CAMPANHA_ACAO_TIPO");

        builder.ToTable("CRM_CAMPANHA_ACAO_TIPO", "LX_CRM");

        builder.Property(e => e.IdTipoAcao).HasColumnName("ID_TIPO_ACAO");
        // Required, at most 60 characters, stored without Unicode.
        builder.Property(e => e.DescTipoAcao)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_TIPO_ACAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
    }
}

/*
 * Maps CrmCampanhaAcaoObjetivoAcao onto table CRM_CAMPANHA_ACAO_OBJETIVO_ACAO in schema LX_CRM,
 * with an IdObjetivoAcao key, a description and an IdBeltaro column; this mapping configures no
 * relationships.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmCampanhaAcaoObjetivoAcaoMap : IEntityTypeConfiguration<CrmCampanhaAcaoObjetivoAcao>
{
    public void Configure(EntityTypeBuilder<CrmCampanhaAcaoObjetivoAcao> builder)
    {
        builder.HasKey(e => e.IdObjetivoAcao).HasName("XPK_CRM_CAMPANHA_ACAO_OBJETIVO_ACAO");

        builder.ToTable("CRM_CAMPANHA_ACAO_OBJETIVO_ACAO", "LX_CRM");

        builder.Property(e => e.IdObjetivoAcao).HasColumnName("ID_OBJETIVO_ACAO");
        // The description is required and limited to 60 non-Unicode characters.
        builder.Property(e => e.DescObjetivoAcao)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_OBJETIVO_ACAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
    }
}

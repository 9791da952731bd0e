/*
 * Maps CrmFidCpfDesbloqueioMotivo, the principal of the IdFidCpfDesbloqueioMotivo relationship
 * configured in CrmFidCpfBloqueioMotivoMap, to LX_CRM.CRM_FID_CPF_DESBLOQUEIO_MOTIVO.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmFidCpfDesbloqueioMotivoMap : IEntityTypeConfiguration<CrmFidCpfDesbloqueioMotivo>
{
    public void Configure(EntityTypeBuilder<CrmFidCpfDesbloqueioMotivo> builder)
    {
        builder.HasKey(e => e.IdFidCpfDesbloqueioMotivo).HasName("XPK_CRM_FID_CPF_DESBLOQUEIO_MOTIVO");

        builder.ToTable("CRM_FID_CPF_DESBLOQUEIO_MOTIVO", "LX_CRM");

        builder.Property(e => e.IdFidCpfDesbloqueioMotivo).HasColumnName("ID_FID_CPF_DESBLOQUEIO_MOTIVO");
        // Required, non-Unicode and capped at 60 characters, so the column is not null, and
        // characters outside its code page may not round-trip.
        builder.Property(e => e.DescDesbloqueioMotivo)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_DESBLOQUEIO_MOTIVO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
    }
}

/*
 * Configures the EF Core mapping of CrmAcaoContatoStatus onto LX_CRM.CRM_ACAO_CONTATO_STATUS, with
 * a key assigned by the caller and a required non-Unicode description of at most 60 characters.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.ValueGeneration;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmAcaoContatoStatusMap : IEntityTypeConfiguration<CrmAcaoContatoStatus>
    {
        public void Configure(EntityTypeBuilder<CrmAcaoContatoStatus> builder)
        {
            builder.HasKey(e => e.IdStatusContato)
                    .HasName("XPK_CRM_ACAO_CONTATO_STATUS");

            builder.ToTable("CRM_ACAO_CONTATO_STATUS", "LX_CRM");

            // ValueGeneratedNever means neither EF Core nor the database produces this key, so
            // each new status must carry its own IdStatusContato before it is saved.
            builder.Property(e => e.IdStatusContato)
                    .ValueGeneratedNever()
                    .HasColumnName("ID_STATUS_CONTATO");

            builder.Property(e => e.DescStatusContato)
                    .IsRequired()
                    .HasMaxLength(60)
                    .IsUnicode(false)
                    .HasColumnName("DESC_STATUS_CONTATO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        }
    }
}

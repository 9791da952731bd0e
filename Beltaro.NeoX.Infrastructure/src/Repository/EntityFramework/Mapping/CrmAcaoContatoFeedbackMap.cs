/*
 * Configures how EF Core maps the CrmAcaoContatoFeedback entity onto the
 * LX_CRM.CRM_ACAO_CONTATO_FEEDBACK table, with its key, column names and a required non-Unicode
 * description of at most 25 characters.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.ValueGeneration;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmAcaoContatoFeedbackMap : IEntityTypeConfiguration<CrmAcaoContatoFeedback>
    {
        public void Configure(EntityTypeBuilder<CrmAcaoContatoFeedback> builder)
        {
            builder.HasKey(e => e.IdFeedback)
                    .HasName("XPK_CRM_ACAO_CONTATO_FEEDBACK");

            builder.ToTable("CRM_ACAO_CONTATO_FEEDBACK", "LX_CRM");

            // This property has no ValueGeneratedNever call, unlike the status map, so how the key
            // is generated follows EF Core's conventions for the property's type.
            builder.Property(e => e.IdFeedback)
                    .HasColumnName("ID_FEEDBACK");

            builder.Property(e => e.DescFeedback)
                    .IsRequired()
                    .HasMaxLength(25)
                    .IsUnicode(false)
                    .HasColumnName("DESC_FEEDBACK");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        }
    }
}

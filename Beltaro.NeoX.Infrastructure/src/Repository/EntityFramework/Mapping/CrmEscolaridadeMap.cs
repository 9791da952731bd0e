/*
 * Configures how EF Core stores CrmEscolaridade: it goes to table CRM_ESCOLARIDADE in schema
 * LX_CRM, keyed by ID_CRM_ESCOLARIDADE, with a required description column and an ID_BELTARO
 * column.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmEscolaridadeMap : IEntityTypeConfiguration<CrmEscolaridade>
    {
        public void Configure(EntityTypeBuilder<CrmEscolaridade> builder)
        {
            builder.HasKey(e => e.IdCrmEscolaridade)
                .HasName("XPK_CRM_ESCOLARIDADE");

            builder.ToTable("CRM_ESCOLARIDADE", "LX_CRM");

            builder.Property(e => e.IdCrmEscolaridade).HasColumnName("ID_CRM_ESCOLARIDADE");

            // IsRequired, length 60 and IsUnicode(false) together give a non-null varchar(60)
            // column on SQL Server.
            builder.Property(e => e.DescEscolaridade)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_ESCOLARIDADE");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        }
    }
}

/*
 * Maps CrmProfissao onto table CRM_PROFISSAO in schema LX_CRM for Entity Framework Core, with a
 * named primary key and a required non-Unicode description of up to 60 characters.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmProfissaoMap : IEntityTypeConfiguration<CrmProfissao>
    {
        public void Configure(EntityTypeBuilder<CrmProfissao> builder)
        {
            builder.HasKey(e => e.IdCrmProfissao)
                .HasName("XPK_CRM_PROFISSAO");

            builder.ToTable("CRM_PROFISSAO", "LX_CRM");

            builder.Property(e => e.IdCrmProfissao).HasColumnName("ID_CRM_PROFISSAO");

            builder.Property(e => e.DescProfissao)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_PROFISSAO");

            // No index is declared, so nothing in this mapping keeps DescProfissao unique, either
            // per IdBeltaro or overall.
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        }
    }
}

/*
 * Maps CrmRegraAlocacao onto table CRM_REGRA_ALOCACAO in schema LX_CRM for Entity Framework Core.
 * It has a required code of up to 20 characters, a required description of up to 200, and a
 * ParametroRegra of up to 10, all non-Unicode.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmRegraAlocacaoMap : IEntityTypeConfiguration<CrmRegraAlocacao>
    {
        public void Configure(EntityTypeBuilder<CrmRegraAlocacao> builder)
        {
            builder.HasKey(e => e.IdRegraAlocacao)
                .HasName("XPK_CRM_REGRA_ALOCACAO");

            builder.ToTable("CRM_REGRA_ALOCACAO", "LX_CRM");

            builder.Property(e => e.IdRegraAlocacao).HasColumnName("ID_REGRA_ALOCACAO");

            // No index is declared, so nothing in this mapping keeps CodRegraAlocacao unique.
            builder.Property(e => e.CodRegraAlocacao)
                .IsRequired()
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("COD_REGRA_ALOCACAO");

            builder.Property(e => e.DescRegraAlocacao)
                .IsRequired()
                .HasMaxLength(200)
                .IsUnicode(false)
                .HasColumnName("DESC_REGRA_ALOCACAO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            // Values longer than 10 characters do not fit this column.
            builder.Property(e => e.ParametroRegra)
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("PARAMETRO_REGRA");
        }
    }
}

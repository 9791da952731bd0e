/*
 * Configures EF Core storage for CrmFaixaEtarium in LX_CRM.CRM_FAIXA_ETARIA. Each row holds
 * MAIOR_QUE and MENOR_IGUAL_QUE values and a description, is scoped by ID_BELTARO and
 * ID_BANDEIRA_REDE, and belongs to the principal reached through IdBandeiraRedeNavigation, which
 * lists its rows in CrmFaixaEtaria.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmFaixaEtariumMap : IEntityTypeConfiguration<CrmFaixaEtarium>
    {
        public void Configure(EntityTypeBuilder<CrmFaixaEtarium> builder)
        {
            builder.HasKey(e => e.IdFaixaEtaria)
                .HasName("XPK_CRM_FAIXA_ETARIA");

            builder.ToTable("CRM_FAIXA_ETARIA", "LX_CRM");

            // This non-unique index on the foreign-key column supports lookups and joins by
            // IdBandeiraRede.
            builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

            // Unique on ID_BELTARO, ID_BANDEIRA_REDE and MAIOR_QUE, so two ranges in the same
            // scope cannot share a lower bound; a duplicate insert fails.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdBandeiraRede, e.MaiorQue }, "XAK1_CRM_FAIXA_ETARIA")
                .IsUnique();

            builder.Property(e => e.IdFaixaEtaria).HasColumnName("ID_FAIXA_ETARIA");

            builder.Property(e => e.DescFaixaEtaria)
                .IsRequired()
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("DESC_FAIXA_ETARIA");

            builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.MaiorQue).HasColumnName("MAIOR_QUE");

            builder.Property(e => e.MenorIgualQue).HasColumnName("MENOR_IGUAL_QUE");

            // With ClientSetNull, deleting a principal has no cascade in the database; EF sets
            // IdBandeiraRede to null only on dependents it is tracking.
            builder.HasOne(d => d.IdBandeiraRedeNavigation)
                .WithMany(p => p.CrmFaixaEtaria)
                .HasForeignKey(d => d.IdBandeiraRede)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CRM_FAIXA_ETARIA_D4AC1C51");
        }
    }
}

/*
 * Configures EF Core storage for CrmFaixaRendum in LX_CRM.CRM_FAIXA_RENDA. Each row has a required
 * description, the VALOR_DE and VALOR_ATE amounts, ID_BELTARO, and a foreign key ID_BANDEIRA_REDE
 * to the principal that lists these rows in CrmFaixaRenda.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmFaixaRendumMap : IEntityTypeConfiguration<CrmFaixaRendum>
    {
        public void Configure(EntityTypeBuilder<CrmFaixaRendum> builder)
        {
            builder.HasKey(e => e.IdCrmFaixaRenda)
                .HasName("XPK_CRM_FAIXA_RENDA");

            builder.ToTable("CRM_FAIXA_RENDA", "LX_CRM");

            // Unlike CrmFaixaEtariumMap, no unique index is declared here, so the model does not
            // block two rows with the same VALOR_DE in one ID_BANDEIRA_REDE.
            builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

            builder.Property(e => e.IdCrmFaixaRenda).HasColumnName("ID_CRM_FAIXA_RENDA");

            builder.Property(e => e.DescFaixaRenda)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_FAIXA_RENDA");

            builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            // numeric(14, 2) keeps 2 decimal places and 12 integer digits, so the largest storable
            // value is 999999999999.99.
            builder.Property(e => e.ValorAte)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR_ATE");

            builder.Property(e => e.ValorDe)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR_DE");

            // With ClientSetNull, the database performs no delete action; EF only nulls
            // IdBandeiraRede on tracked dependents.
            builder.HasOne(d => d.IdBandeiraRedeNavigation)
                .WithMany(p => p.CrmFaixaRenda)
                .HasForeignKey(d => d.IdBandeiraRede)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CRM_FAIXA_RENDA_3CF13A26");
        }
    }
}

/*
 * Configures EF Core for FinAdmCartaoZalvirel: its table, named key and index, its columns, and a
 * single foreign key to the card entity referenced by IdAdmCartao. That entity's
 * FinAdmCartaoZalvirels collection lists the rows that point at it.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Maps card-issuer links to LX_FIN.FIN_ADM_CARTAO_ZALVIREL, in the finance schema rather than
/// LX_CRM.
/// </summary>
public class FinAdmCartaoZalvirelMap : IEntityTypeConfiguration<FinAdmCartaoZalvirel>
{
    public void Configure(EntityTypeBuilder<FinAdmCartaoZalvirel> builder)
    {
        builder.HasKey(e => e.IdAdmCartaoZalvirel).HasName("XPK_FIN_ADM_CARTAO_ZALVIREL");

        builder.ToTable("FIN_ADM_CARTAO_ZALVIREL", "LX_FIN");

        // The index name mirrors the foreign-key constraint name below, with an IX_FK__ prefix
        // added.
        builder.HasIndex(e => e.IdAdmCartao, "IX_FK__FK_FIN_ADM_CARTAO_BOT_0DACC9F9");

        builder.Property(e => e.IdAdmCartaoZalvirel).HasColumnName("ID_ADM_CARTAO_ZALVIREL");
        // There is no IsRequired here, unlike the description columns in the CRM maps, so whether
        // the column accepts null follows the property's type.
        builder.Property(e => e.DescAdmCartaoZalvirel)
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("DESC_ADM_CARTAO_ZALVIREL");
        builder.Property(e => e.IdAdmCartao).HasColumnName("ID_ADM_CARTAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        // ClientSetNull clears IdAdmCartao only on tracked rows when their card is deleted, and EF
        // sets up no cascade.
        builder.HasOne(d => d.IdAdmCartaoNavigation).WithMany(p => p.FinAdmCartaoZalvirels)
            .HasForeignKey(d => d.IdAdmCartao)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_ADM_CARTAO_BOT_0DACC9F9");
    }
}

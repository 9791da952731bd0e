/*
 * Maps CrmParametroRedeValor to LX_CRM.CRM_PARAMETRO_REDE_VALOR. Each row holds one value for a
 * pairing of a CrmParametro and a BandeiraRede and links to both parents.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmParametroRedeValorMap : IEntityTypeConfiguration<CrmParametroRedeValor>
{
    public void Configure(EntityTypeBuilder<CrmParametroRedeValor> builder)
    {
        // The composite key allows at most one row per parameter and BandeiraRede pair, so
        // inserting a second value for the same pair fails.
        builder.HasKey(e => new { e.IdParametro, e.IdBandeiraRede }).HasName("XPK_CRM_PARAMETRO_REDE_VALOR");

        builder.ToTable("CRM_PARAMETRO_REDE_VALOR", "LX_CRM");

        builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

        builder.HasIndex(e => e.IdParametro, "IX_ID_PARAMETRO");

        builder.Property(e => e.IdParametro).HasColumnName("ID_PARAMETRO");
        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.ValorParametroRede).IsRequired().HasMaxLength(300).IsUnicode(false).HasColumnName("VALOR_PARAMETRO_REDE");

        // Both relationships use ClientSetNull, so deleting either parent does not cascade in the
        // database. EF nulls the foreign key only on value rows it is tracking.
        builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.CrmParametroRedeValors)
            .HasForeignKey(d => d.IdBandeiraRede)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_PARAMETRO_REDE_FFD23D6D");

        builder.HasOne(d => d.IdParametroNavigation).WithMany(p => p.CrmParametroRedeValors)
            .HasForeignKey(d => d.IdParametro)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_PARAMETRO_REDE_8B356892");
    }
}

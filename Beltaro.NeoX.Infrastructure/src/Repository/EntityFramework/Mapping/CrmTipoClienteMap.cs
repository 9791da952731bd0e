/*
 * Maps CrmTipoCliente to LX_CRM.CRM_TIPO_CLIENTE, with explicit key, index, column and constraint
 * names, and ties each client type to the entity referenced by IdBandeiraRede. The subtype map
 * points back at this table through IdCrmTipoCliente.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmTipoClienteMap : IEntityTypeConfiguration<CrmTipoCliente>
{
    public void Configure(EntityTypeBuilder<CrmTipoCliente> builder)
    {
        builder.HasKey(e => e.IdCrmTipoCliente).HasName("XPK_CRM_TIPO_CLIENTE");

        builder.ToTable("CRM_TIPO_CLIENTE", "LX_CRM");

        builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

        builder.Property(e => e.IdCrmTipoCliente).HasColumnName("ID_CRM_TIPO_CLIENTE");
        // This column is required and capped at 60 non-Unicode characters, the same shape as the
        // subtype description.
        builder.Property(e => e.DescTipoCliente)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_TIPO_CLIENTE");
        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.CrmTipoClientes)
            .HasForeignKey(d => d.IdBandeiraRede)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_TIPO_CLIENTE_EA3BB5D5");
    }
}

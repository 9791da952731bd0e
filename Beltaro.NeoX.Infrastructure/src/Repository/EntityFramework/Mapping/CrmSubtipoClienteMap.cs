/*
 * Tells EF Core how CrmSubtipoCliente maps to the LX_CRM.CRM_SUBTIPO_CLIENTE table, with explicit
 * key, index, column and constraint names. It adds two foreign-key relationships, one to the
 * entity behind IdBandeiraRede and one to CrmTipoCliente, whose map links to the same
 * IdBandeiraRede entity. Configure only records metadata on the builder, and nothing reaches the
 * database until the model is built and queried.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmSubtipoClienteMap : IEntityTypeConfiguration<CrmSubtipoCliente>
{
    public void Configure(EntityTypeBuilder<CrmSubtipoCliente> builder)
    {
        // Names the primary key constraint to fit the table's XPK_ naming rather than the PK_ name
        // EF would otherwise generate.
        builder.HasKey(e => e.IdCrmSubtipoCliente).HasName("XPK_CRM_SUBTIPO_CLIENTE");

        builder.ToTable("CRM_SUBTIPO_CLIENTE", "LX_CRM");

        // The two foreign-key columns each get an index under a fixed name.
        builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

        builder.HasIndex(e => e.IdCrmTipoCliente, "IX_ID_CRM_TIPO_CLIENTE");

        builder.Property(e => e.IdCrmSubtipoCliente).HasColumnName("ID_CRM_SUBTIPO_CLIENTE");
        builder.Property(e => e.DescSubtipoCliente)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_SUBTIPO_CLIENTE");
        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
        builder.Property(e => e.IdCrmTipoCliente).HasColumnName("ID_CRM_TIPO_CLIENTE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        // When a tracked principal is deleted, EF sets IdBandeiraRede to null on the tracked
        // subtypes that reference it rather than cascading the delete. Rows that are not loaded
        // are left to the database constraint.
        builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.CrmSubtipoClientes)
            .HasForeignKey(d => d.IdBandeiraRede)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_SUBTIPO_CLIENT_5B6A1BC1");

        builder.HasOne(d => d.IdCrmTipoClienteNavigation).WithMany(p => p.CrmSubtipoClientes)
            .HasForeignKey(d => d.IdCrmTipoCliente)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_SUBTIPO_CLIENT_6D9F4E73");
    }
}

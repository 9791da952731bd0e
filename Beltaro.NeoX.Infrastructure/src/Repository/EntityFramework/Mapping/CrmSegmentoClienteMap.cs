/*
 * Maps CrmSegmentoCliente onto table CRM_SEGMENTO_CLIENTE in schema LX_CRM for Entity Framework
 * Core, linking each segment to a parent through IdBandeiraRede.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmSegmentoClienteMap : IEntityTypeConfiguration<CrmSegmentoCliente>
    {
        public void Configure(EntityTypeBuilder<CrmSegmentoCliente> builder)
        {
            builder.HasKey(e => e.IdCrmSegmentoCliente)
                .HasName("XPK_CRM_SEGMENTO_CLIENTE");

            builder.ToTable("CRM_SEGMENTO_CLIENTE", "LX_CRM");

            // Named non-unique index on the foreign key, so one parent can have many segments.
            builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

            builder.Property(e => e.IdCrmSegmentoCliente).HasColumnName("ID_CRM_SEGMENTO_CLIENTE");

            builder.Property(e => e.DescSegmentoCliente)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_SEGMENTO_CLIENTE");

            builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            // ClientSetNull means that when a parent is deleted, EF Core nulls IdBandeiraRede only
            // on segments it is tracking. The database constraint does not cascade, so an
            // untracked segment that still points at the parent makes the delete fail.
            builder.HasOne(d => d.IdBandeiraRedeNavigation)
                .WithMany(p => p.CrmSegmentoClientes)
                .HasForeignKey(d => d.IdBandeiraRede)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CRM_SEGMENTO_CLIEN_0FEFC7BF");
        }
    }
}

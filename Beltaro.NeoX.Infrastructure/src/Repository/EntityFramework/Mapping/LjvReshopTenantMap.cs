/*
 * Maps LjvReshopTenant to LX_LJV.LJV_RESHOP_TENANT with IdTenant as primary key, so EF Core can
 * track and save these rows. Besides the scalar columns, it wires four relationships: through
 * IdBandeiraRede, IdMelravia, LxTenantType, and IdTenantSuperior. The last one points back to this
 * same table and forms a parent-child tenant tree. Each reference navigation pairs with a
 * collection on the other entity. For tracked entities, EF Core fix-up fills both ends when either
 * one is loaded.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvReshopTenantMap : IEntityTypeConfiguration<LjvReshopTenant>
{
    public void Configure(EntityTypeBuilder<LjvReshopTenant> builder)
    {
        // The key constraint name only affects schema generation, and it must equal the existing
        // database name.
        builder.HasKey(e => e.IdTenant).HasName("PK__LJV_RESH__2A6FC5550CD617BA");

        builder.ToTable("LJV_RESHOP_TENANT", "LX_LJV");

        builder.Property(e => e.IdTenant).HasColumnName("ID_TENANT");

        builder.Property(e => e.ClientId)
            .HasMaxLength(200)
            .IsUnicode(false)
            .HasColumnName("CLIENT_ID");

        builder.Property(e => e.DescTenant)
            .HasMaxLength(150)
            .IsUnicode(false)
            .HasColumnName("DESC_TENANT");

        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");

        builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");

        builder.Property(e => e.IdTenantSuperior).HasColumnName("ID_TENANT_SUPERIOR");

        builder.Property(e => e.Inativo).HasColumnName("INATIVO");

        builder.Property(e => e.IntegraCampanhas).HasColumnName("INTEGRA_CAMPANHAS");

        builder.Property(e => e.IntegraClientes).HasColumnName("INTEGRA_CLIENTES");

        builder.Property(e => e.IntegraFidelidade).HasColumnName("INTEGRA_FIDELIDADE");

        builder.Property(e => e.IntegraLojas).HasColumnName("INTEGRA_LOJAS");

        builder.Property(e => e.IntegraPrecos).HasColumnName("INTEGRA_PRECOS");

        builder.Property(e => e.IntegraProdutos).HasColumnName("INTEGRA_PRODUTOS");

        builder.Property(e => e.IntegraVendedores).HasColumnName("INTEGRA_VENDEDORES");

        builder.Property(e => e.IntervaloSync).HasColumnName("INTERVALO_SYNC");

        builder.Property(e => e.LxTenantType).HasColumnName("LX_TENANT_TYPE");

        // Senha, UrlBase and Usuario are NOT NULL varchar(200). Saving a tenant with any of them
        // null fails at the database.
        builder.Property(e => e.Senha)
            .IsRequired()
            .HasMaxLength(200)
            .IsUnicode(false)
            .HasColumnName("SENHA");

        builder.Property(e => e.UrlBase)
            .IsRequired()
            .HasMaxLength(200)
            .IsUnicode(false)
            .HasColumnName("URL_BASE");

        builder.Property(e => e.Usuario)
            .IsRequired()
            .HasMaxLength(200)
            .IsUnicode(false)
            .HasColumnName("USUARIO");

        // No OnDelete is set, so EF Core derives the delete behavior from the foreign key's
        // nullability: cascade if it is required, ClientSetNull if it is optional. The same holds
        // for the next relationship.
        builder.HasOne(d => d.IdBandeiraRedeNavigation)
            .WithMany(p => p.LjvReshopTenants)
            .HasForeignKey(d => d.IdBandeiraRede)
            .HasConstraintName("FK__LJV_RESHO__ID_BA__3651615A");

        builder.HasOne(d => d.IdMelraviaNavigation)
            .WithMany(p => p.LjvReshopTenants)
            .HasForeignKey(d => d.IdMelravia)
            .HasConstraintName("FK__LJV_RESHO__ID_GP__355D3D21");

        // Self-reference: IdTenantSuperior holds another tenant's IdTenant, and
        // InverseIdTenantSuperiorNavigation collects that tenant's children.
        builder.HasOne(d => d.IdTenantSuperiorNavigation)
            .WithMany(p => p.InverseIdTenantSuperiorNavigation)
            .HasForeignKey(d => d.IdTenantSuperior)
            .HasConstraintName("FK__LJV_RESHO__ID_TE__3374F4AF");

        // ClientSetNull gives the database constraint no cascade action. EF Core nulls
        // LxTenantType only on tenants it is tracking, so deleting a type that untracked rows
        // still reference fails at the database.
        builder.HasOne(d => d.LxTenantTypeNavigation)
            .WithMany(p => p.LjvReshopTenants)
            .HasForeignKey(d => d.LxTenantType)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK__LJV_RESHO__LX_TE__346918E8");
    }
}

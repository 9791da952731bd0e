/*
 * Maps the join entity TcsPerfilBandeiraRede to LX_TCS.TCS_PERFIL_BANDEIRA_REDE. It is keyed by
 * the IdBandeiraRede and IdPerfil pair, and each half is a foreign key to its own parent.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsPerfilBandeiraRedeMap : IEntityTypeConfiguration<TcsPerfilBandeiraRede>
{
    public void Configure(EntityTypeBuilder<TcsPerfilBandeiraRede> builder)
    {
        // The composite key makes each pair unique. For example, profile 7 may be linked to
        // IdBandeiraRede 3 only once, but it may also be linked to 4.
        builder.HasKey(e => new { e.IdBandeiraRede, e.IdPerfil }).HasName("XPK_TCS_PERFIL_BANDEIRA_REDE");

        builder.ToTable("TCS_PERFIL_BANDEIRA_REDE", "LX_TCS");

        builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

        // The key leads with IdBandeiraRede, so this separate index serves lookups by profile
        // alone.
        builder.HasIndex(e => e.IdPerfil, "IX_ID_PERFIL");

        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
        builder.Property(e => e.IdPerfil).HasColumnName("ID_PERFIL");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        // ClientSetNull means the database constraint does not cascade. When an IdBandeiraRede
        // parent is deleted, EF Core decides what happens to tracked rows here.
        builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.TcsPerfilBandeiraRedes)
            .HasForeignKey(d => d.IdBandeiraRede)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TCS_PERFIL_BANDEIR_F8CDDE33");

        // This side has no OnDelete, so EF Core's default applies. IdPerfil is part of the key and
        // therefore required, which makes that default cascade.
        builder.HasOne(d => d.IdPerfilNavigation).WithMany(p => p.TcsPerfilBandeiraRedes)
            .HasForeignKey(d => d.IdPerfil)
            .HasConstraintName("FK_TCS_PERFIL_BANDEIR_F6D9E261");
    }
}

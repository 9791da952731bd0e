/*
 * Maps the link table TCS_USUARIO_BANDEIRA_REDE in schema LX_TCS, keyed by the IdBandeiraRede and
 * IdUsuario pair. Each id is a foreign key to an entity that exposes a TcsUsuarioBandeiraRedes
 * collection.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class TcsUsuarioBandeiraRedeMap : IEntityTypeConfiguration<TcsUsuarioBandeiraRede>
    {
        public void Configure(EntityTypeBuilder<TcsUsuarioBandeiraRede> builder)
        {
            // With a composite key, each IdBandeiraRede and IdUsuario pair can appear only once,
            // while either id alone may repeat across rows.
            builder.HasKey(e => new { e.IdBandeiraRede, e.IdUsuario })
                .HasName("XPK_TCS_USUARIO_BANDEIRA_REDE");

            builder.ToTable("TCS_USUARIO_BANDEIRA_REDE", "LX_TCS");

            builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

            builder.HasIndex(e => e.IdUsuario, "IX_ID_USUARIO");

            builder.Property(e => e.IdBandeiraRede)
                .HasColumnName("ID_BANDEIRA_REDE");

            builder.Property(e => e.IdUsuario)
                .HasColumnName("ID_USUARIO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            // ClientSetNull creates the database constraint with no cascade. EF acts only on
            // dependents it is tracking, so rows it does not track make the database refuse the
            // delete.
            builder.HasOne(d => d.IdBandeiraRedeNavigation)
                .WithMany(p => p.TcsUsuarioBandeiraRedes)
                .HasForeignKey(d => d.IdBandeiraRede)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_TCS_USUARIO_BANDEI_EC7C0669");

            builder.HasOne(d => d.IdUsuarioNavigation)
                .WithMany(p => p.TcsUsuarioBandeiraRedes)
                .HasForeignKey(d => d.IdUsuario)
                .HasConstraintName("FK_TCS_USUARIO_BANDEI_E7A2A270");
        }
    }
}

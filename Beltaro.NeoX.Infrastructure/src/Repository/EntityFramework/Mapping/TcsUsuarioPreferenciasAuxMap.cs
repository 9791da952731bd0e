/*
 * Maps TCS_USUARIO_PREFERENCIAS_aux, which has the same columns as the preferences table but no
 * key and no user relationship.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsUsuarioPreferenciasAuxMap : IEntityTypeConfiguration<TcsUsuarioPreferenciasAux>
{
    public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<TcsUsuarioPreferenciasAux> builder)
    {
        // A keyless type can be queried but is never tracked, so SaveChanges never inserts,
        // updates or deletes these rows.
        builder.HasNoKey();

        builder.ToTable("TCS_USUARIO_PREFERENCIAS_aux", "LX_TCS");

        builder.Property(e => e.Code).HasMaxLength(50).IsUnicode(false).HasColumnName("CODE");
        builder.Property(e => e.IdPreferencia).ValueGeneratedOnAdd().HasColumnName("ID_PREFERENCIA");
        builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");
        builder.Property(e => e.Preferencia).IsUnicode(false).HasColumnName("PREFERENCIA");
    }
}

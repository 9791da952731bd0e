/*
 * Maps the LjvReshopAmbiente entity onto table LJV_RESHOP_AMBIENTE in schema LX_LJV for EF Core.
 * EF Core calls Configure once while it builds the model. The method only binds each property to
 * its upper-case column. For strings it also sets the length, NOT NULL and non-Unicode (varchar)
 * storage, and these must match the existing table.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvReshopAmbienteMap : IEntityTypeConfiguration<LjvReshopAmbiente>
{
    public void Configure(EntityTypeBuilder<LjvReshopAmbiente> builder)
    {
        // Keyless type: EF Core never tracks these rows, so queries can read them but SaveChanges
        // cannot insert, update or delete them.
        builder.HasNoKey();

        builder.ToTable("LJV_RESHOP_AMBIENTE", "LX_LJV");

        // This column is not marked required, so whether CLIENT_ID is nullable follows the
        // property's own type.
        builder.Property(e => e.ClientId)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("CLIENT_ID");

        builder.Property(e => e.Descricao)
            .IsRequired()
            .HasMaxLength(30)
            .IsUnicode(false)
            .HasColumnName("DESCRICAO");

        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");

        builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");

        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        builder.Property(e => e.IdReshopAmbiente).HasColumnName("ID_RESHOP_AMBIENTE");

        builder.Property(e => e.Inativo).HasColumnName("INATIVO");

        builder.Property(e => e.IntervaloSync).HasColumnName("INTERVALO_SYNC");

        builder.Property(e => e.Senha)
            .IsRequired()
            .HasMaxLength(64)
            .IsUnicode(false)
            .HasColumnName("SENHA");

        builder.Property(e => e.UrlBase)
            .IsRequired()
            .HasMaxLength(512)
            .IsUnicode(false)
            .HasColumnName("URL_BASE");

        builder.Property(e => e.Usuario)
            .IsRequired()
            .HasMaxLength(128)
            .IsUnicode(false)
            .HasColumnName("USUARIO");
    }
}

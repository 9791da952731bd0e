/*
 * Maps the environment entity onto table LJV_LGPD_AMBIENTE in schema LX_LJV. It sets column names,
 * non-Unicode lengths and required flags for the text columns, plus two foreign keys. The
 * link-table mapping refers back to this table through IdLgpdAmbiente.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvLgpdAmbienteMap : IEntityTypeConfiguration<LjvLgpdAmbiente>
{
    public void Configure(EntityTypeBuilder<LjvLgpdAmbiente> builder)
    {
        builder.HasKey(e => e.IdLgpdAmbiente);

        builder.ToTable("LJV_LGPD_AMBIENTE", "LX_LJV");

        // With ValueGeneratedNever, EF Core does not expect the database to produce this key, so
        // IdLgpdAmbiente must be set before an insert.
        builder.Property(e => e.IdLgpdAmbiente)
            .ValueGeneratedNever()
            .HasColumnName("ID_LGPD_AMBIENTE");
        // Unlike the other text columns, this one is not marked required here, so its nullability
        // follows the entity property's type.
        builder.Property(e => e.ClientId)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("CLIENT_ID");
        // IsUnicode(false) gives a non-Unicode column, and HasMaxLength sets its width. For
        // example, a 31-character Descricao is over the declared 30.
        builder.Property(e => e.Descricao)
            .IsRequired()
            .HasMaxLength(30)
            .IsUnicode(false)
            .HasColumnName("DESCRICAO");
        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
        builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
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

        // This relationship omits OnDelete, as in the link table, while the group relationship
        // below uses ClientSetNull.
        builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.LjvLgpdAmbientes)
            .HasForeignKey(d => d.IdBandeiraRede)
            .HasConstraintName("FK_LJV_LGPD_AMBIENTE_TBC_BANDEIRA_REDE");

        builder.HasOne(d => d.IdMelraviaNavigation).WithMany(p => p.LjvLgpdAmbientes)
            .HasForeignKey(d => d.IdMelravia)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_LGPD_AMBIENTE_TBC_GRUPO_ECONOMICO");
    }
}

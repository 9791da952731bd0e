/*
 * Maps the TcsPerfil entity to the LX_TCS.TCS_PERFIL table for Entity Framework Core. It sets the
 * names of the primary key, the index and the foreign key to the IdMelraviaFranquiaNavigation
 * principal, instead of leaving them to EF's naming conventions. EF Core calls Configure while it
 * builds the model, once this configuration is applied. The other TcsPerfil* maps point their
 * IdPerfil foreign keys at this entity's IdPerfil key.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.EntityFrameworkCore.Metadata;
  
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class TcsPerfilMap : IEntityTypeConfiguration<TcsPerfil>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Beltaro.NeoX.Entity.TcsPerfil> builder)
        {
            // Primary Key
            builder.HasKey(e => e.IdPerfil).HasName("XPK_TCS_PERFIL");

            // Table & Column Mappings
            builder.ToTable("TCS_PERFIL", "LX_TCS");
            // Without this explicit name EF would derive its own index name from the table and
            // column, so the model would not match IX_FK__XFK_TCS_PERFIL_MELRAVIA.
            builder.HasIndex(e => e.IdMelraviaFranquia, "IX_FK__XFK_TCS_PERFIL_MELRAVIA");
            builder.Property(e => e.IdPerfil).HasColumnName("ID_PERFIL");
            // IsRequired makes DESC_PERFIL NOT NULL, so the database rejects a row with a null
            // description; IsUnicode(false) with HasMaxLength(60) gives a non-Unicode column of at
            // most 60 characters.
            builder.Property(e => e.DescPerfil).IsRequired().IsUnicode(false).HasMaxLength(60).HasColumnName("DESC_PERFIL");
            builder.Property(e => e.IdMelraviaFranquia).HasColumnName("ID_MELRAVIA_FRANQUIA");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdPerfilOrigem).HasColumnName("ID_PERFIL_ORIGEM");
            builder.Property(e => e.Inativo).HasColumnName("INATIVO");
            builder.Property(e => e.IndicaPerfilBeltaro).HasColumnName("INDICA_PERFIL_BELTARO");
            builder.Property(e => e.PerfilAutenticacao).IsUnicode(false).HasMaxLength(250).HasColumnName("PERFIL_AUTENTICACAO");

            // Relationships            
            builder.HasOne(d => d.IdMelraviaFranquiaNavigation).WithMany(p => p.TcsPerfils).HasForeignKey(d => d.IdMelraviaFranquia).HasConstraintName("XFK_TCS_PERFIL_MELRAVIA");
        }
    }
}

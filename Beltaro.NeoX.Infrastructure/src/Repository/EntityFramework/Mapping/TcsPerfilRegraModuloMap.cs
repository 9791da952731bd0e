/*
 * Maps TcsPerfilRegraModulo to LX_TCS.TCS_PERFIL_REGRA_MODULO, with a single-column key and a
 * many-to-one link to TcsPerfil through IdPerfil. The profile exposes these rows as its
 * TcsPerfilRegraModulos collection. The layout mirrors the column and transaction rule maps, with
 * IdModulo and LxRegraAcessoModulo in place of their fields.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.EntityFrameworkCore.Metadata;
  
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class TcsPerfilRegraModuloMap : IEntityTypeConfiguration<TcsPerfilRegraModulo>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Beltaro.NeoX.Entity.TcsPerfilRegraModulo> builder)
        {
            // Primary Key
            builder.HasKey(e => e.IdPerfilRegraModulo).HasName("XPK_TCS_PERFIL_REGRA_MODULO");

            // Table & Column Mappings
            builder.ToTable("TCS_PERFIL_REGRA_MODULO", "LX_TCS");
            // Index on the foreign key column IdPerfil, with its name set explicitly rather than
            // generated by EF.
            builder.HasIndex(e => e.IdPerfil, "IX_ID_PERFIL");
            builder.Property(e => e.IdPerfilRegraModulo).HasColumnName("ID_PERFIL_REGRA_MODULO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdModulo).HasColumnName("ID_MODULO");
            builder.Property(e => e.IdPerfil).HasColumnName("ID_PERFIL");
            builder.Property(e => e.LxRegraAcessoModulo).HasColumnName("LX_REGRA_ACESSO_MODULO");
            // RegraTransacao is stored as a non-Unicode string of at most 60 characters, the same
            // shape it has in the other rule tables.
            builder.Property(e => e.RegraTransacao).IsUnicode(false).HasMaxLength(60).HasColumnName("REGRA_TRANSACAO");

            // Relationships            
            builder.HasOne(d => d.IdPerfilNavigation).WithMany(p => p.TcsPerfilRegraModulos).HasForeignKey(d => d.IdPerfil).HasConstraintName("FK_TCS_PERFIL_REGRA_M_04B80583");
        }
    }
}

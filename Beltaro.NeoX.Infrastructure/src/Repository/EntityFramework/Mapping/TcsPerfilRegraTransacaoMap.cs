/*
 * Maps TcsPerfilRegraTransacao to LX_TCS.TCS_PERFIL_REGRA_TRANSACAO, with columns for the
 * transaction and its access rule. A foreign key runs from IdPerfil to TcsPerfil, whose
 * TcsPerfilRegraTransacaos collection holds these rows. No OnDelete is given, so deleting a
 * profile follows EF's default for this relationship, which depends on whether IdPerfil is
 * nullable.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.EntityFrameworkCore.Metadata;
  
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class TcsPerfilRegraTransacaoMap : IEntityTypeConfiguration<TcsPerfilRegraTransacao>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Beltaro.NeoX.Entity.TcsPerfilRegraTransacao> builder)
        {
            // Primary Key
            builder.HasKey(e => e.IdPerfilRegraTransacao).HasName("XPK_TCS_PERFIL_REGRA_TRANSACAO");

            // Table & Column Mappings
            builder.ToTable("TCS_PERFIL_REGRA_TRANSACAO", "LX_TCS");
            // Named index on IdPerfil, backing the foreign key configured below.
            builder.HasIndex(e => e.IdPerfil, "IX_ID_PERFIL");
            builder.Property(e => e.IdPerfilRegraTransacao).HasColumnName("ID_PERFIL_REGRA_TRANSACAO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdPerfil).HasColumnName("ID_PERFIL");
            builder.Property(e => e.IdTransacao).HasColumnName("ID_TRANSACAO");
            builder.Property(e => e.LxRegraAcessoTransacao).HasColumnName("LX_REGRA_ACESSO_TRANSACAO");
            // A non-Unicode column of at most 60 characters; it is not marked required.
            builder.Property(e => e.RegraTransacao).IsUnicode(false).HasMaxLength(60).HasColumnName("REGRA_TRANSACAO");

            // Relationships            
            builder.HasOne(d => d.IdPerfilNavigation).WithMany(p => p.TcsPerfilRegraTransacaos).HasForeignKey(d => d.IdPerfil).HasConstraintName("FK_TCS_PERFIL_REGRA_T_5B297A8F");
        }
    }
}

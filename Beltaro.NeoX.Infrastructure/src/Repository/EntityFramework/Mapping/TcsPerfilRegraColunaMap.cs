/*
 * Maps TcsPerfilRegraColuna to LX_TCS.TCS_PERFIL_REGRA_COLUNA, giving each row its own key,
 * IdPerfilRegraColuna. Each row is tied through IdPerfil to a TcsPerfil, whose
 * TcsPerfilRegraColunas collection lists these rows. The key, index and foreign key constraint get
 * explicit database names rather than EF's generated ones.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.EntityFrameworkCore.Metadata;
  
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class TcsPerfilRegraColunaMap : IEntityTypeConfiguration<TcsPerfilRegraColuna>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Beltaro.NeoX.Entity.TcsPerfilRegraColuna> builder)
        {
            // Primary Key
            builder.HasKey(e => e.IdPerfilRegraColuna).HasName("XPK_TCS_PERFIL_REGRA_COLUNA");

            // Table & Column Mappings
            builder.ToTable("TCS_PERFIL_REGRA_COLUNA", "LX_TCS");
            // Indexes IdPerfil, the foreign key column used by the relationship below, under the
            // fixed name IX_ID_PERFIL.
            builder.HasIndex(e => e.IdPerfil, "IX_ID_PERFIL");
            builder.Property(e => e.IdPerfilRegraColuna).HasColumnName("ID_PERFIL_REGRA_COLUNA");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdPerfil).HasColumnName("ID_PERFIL");
            builder.Property(e => e.IdTransacao).HasColumnName("ID_TRANSACAO");
            builder.Property(e => e.LxRegraAcessoColuna).HasColumnName("LX_REGRA_ACESSO_COLUNA");
            builder.Property(e => e.RegraTransacao).IsUnicode(false).HasMaxLength(60).HasColumnName("REGRA_TRANSACAO");
            // TransacaoColuna is the only property here marked required, so its column is NOT NULL
            // and inserting a null value fails in the database; it is non-Unicode and holds up to
            // 250 characters.
            builder.Property(e => e.TransacaoColuna).IsRequired().IsUnicode(false).HasMaxLength(250).HasColumnName("TRANSACAO_COLUNA");

            // Relationships            
            builder.HasOne(d => d.IdPerfilNavigation).WithMany(p => p.TcsPerfilRegraColunas).HasForeignKey(d => d.IdPerfil).HasConstraintName("FK_TCS_PERFIL_REGRA_C_61B83C6D");
        }
    }
}

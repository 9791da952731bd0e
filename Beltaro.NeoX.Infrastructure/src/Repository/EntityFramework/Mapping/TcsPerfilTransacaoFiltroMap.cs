/*
 * Maps TcsPerfilTransacaoFiltro to LX_TCS.TCS_PERFIL_TRANSACAO_FILTRO, where a row joins a
 * profile, a filter and a transaction. It links TcsPerfil to the entity behind IdFiltroNavigation.
 * Both relationships are one-to-many, and each principal lists the rows in its own
 * TcsPerfilTransacaoFiltros collection.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.EntityFrameworkCore.Metadata;
  
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class TcsPerfilTransacaoFiltroMap : IEntityTypeConfiguration<TcsPerfilTransacaoFiltro>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Beltaro.NeoX.Entity.TcsPerfilTransacaoFiltro> builder)
        {
            // Primary Key
            builder.HasKey(e => new { e.IdPerfil, e.IdFiltro, e.IdTransacao }).HasName("XPK_TCS_PERFIL_TRANSACAO_FILTRO");

            // Table & Column Mappings
            builder.ToTable("TCS_PERFIL_TRANSACAO_FILTRO", "LX_TCS");
            // The composite key (IdPerfil, IdFiltro, IdTransacao) allows one ParametroFiltro per
            // profile, filter and transaction, so a second row for the same triple fails as a
            // duplicate key.
            builder.HasIndex(e => e.IdFiltro, "IX_ID_FILTRO");
            // Each foreign key column, IdFiltro above and IdPerfil here, gets its own explicitly
            // named index.
            builder.HasIndex(e => e.IdPerfil, "IX_ID_PERFIL");
            builder.Property(e => e.IdPerfil).HasColumnName("ID_PERFIL");
            builder.Property(e => e.IdFiltro).HasColumnName("ID_FILTRO");
            builder.Property(e => e.IdTransacao).HasColumnName("ID_TRANSACAO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            // ParametroFiltro is not marked required and is stored as non-Unicode text of up to
            // 250 characters.
            builder.Property(e => e.ParametroFiltro).IsUnicode(false).HasMaxLength(250).HasColumnName("PARAMETRO_FILTRO");

            // Relationships            
            builder.HasOne(d => d.IdFiltroNavigation).WithMany(p => p.TcsPerfilTransacaoFiltros).HasForeignKey(d => d.IdFiltro).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_TCS_PERFIL_TRANSAC_AB12E516");
            // The filter relationship above uses ClientSetNull, so its database constraint does
            // not cascade deletes. This profile relationship sets no OnDelete and keeps EF's
            // default delete behavior.
            builder.HasOne(d => d.IdPerfilNavigation).WithMany(p => p.TcsPerfilTransacaoFiltros).HasForeignKey(d => d.IdPerfil).HasConstraintName("FK_TCS_PERFIL_TRANSAC_B9ECBA9A");
        }
    }
}

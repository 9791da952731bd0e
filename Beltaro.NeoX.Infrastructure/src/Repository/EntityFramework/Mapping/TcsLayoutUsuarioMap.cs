/*
 * Maps the user layout entity to LX_TCS.TCS_LAYOUT_USUARIO as a link table between a user and a
 * content object, with one row per pair and a navigation to each side.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class TcsLayoutUsuarioMap : IEntityTypeConfiguration<TcsLayoutUsuario>
    {
        public void Configure(EntityTypeBuilder<TcsLayoutUsuario> builder)
        {
            // The composite key makes the (IdUsuario, IdObjetoConteudo) pair unique, so a user
            // holds at most one row for a given content object.
            builder.HasKey(e => new { e.IdUsuario, e.IdObjetoConteudo })
                .HasName("XPK_TCS_LAYOUT_USUARIO");

            builder.ToTable("TCS_LAYOUT_USUARIO", "LX_TCS");

            builder.HasIndex(e => e.IdObjetoConteudo, "IX_ID_OBJETO_CONTEUDO");

            builder.HasIndex(e => e.IdUsuario, "IX_ID_USUARIO");

            builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");
            builder.Property(e => e.IdObjetoConteudo).HasColumnName("ID_OBJETO_CONTEUDO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            // ClientSetNull creates the database constraint without a cascade action, and EF
            // applies the rule only to dependents it is tracking; the second relationship below
            // uses the same rule.
            builder.HasOne(d => d.IdObjetoConteudoNavigation)
                .WithMany(p => p.TcsLayoutUsuarios)
                .HasForeignKey(d => d.IdObjetoConteudo)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_TCS_LAYOUT_USUARIO_424C63BB");

            builder.HasOne(d => d.IdUsuarioNavigation)
                .WithMany(p => p.TcsLayoutUsuarios)
                .HasForeignKey(d => d.IdUsuario)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_TCS_LAYOUT_USUARIO_8BC316C0");
        }
    }
}

/*
 * Maps TcsObjetoPermissao to LX_TCS.TCS_OBJETO_PERMISSAO and links each permission row to a
 * profile through IdPerfil and to a user through IdUsuario.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsObjetoPermissaoMap : IEntityTypeConfiguration<TcsObjetoPermissao>
{
    public void Configure(EntityTypeBuilder<TcsObjetoPermissao> builder)
    {
        // The key name includes the schema and a dot and is passed as-is, unlike the XPK_ names on
        // the other tables here.
        builder.HasKey(e => e.IdTcsObjetoPermissao).HasName("PK_LX_TCS.TCS_OBJETO_PERMISSAO");

        builder.ToTable("TCS_OBJETO_PERMISSAO", "LX_TCS");

        builder.Property(e => e.IdTcsObjetoPermissao).HasColumnName("ID_TCS_OBJETO_PERMISSAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdObjeto).HasColumnName("ID_OBJETO");
        // IdObjeto and IdObjetoConteudo are mapped only as columns, with no HasOne set for them,
        // unlike IdPerfil and IdUsuario.
        builder.Property(e => e.IdObjetoConteudo).HasColumnName("ID_OBJETO_CONTEUDO");
        builder.Property(e => e.IdPerfil).HasColumnName("ID_PERFIL");
        builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");

        // No OnDelete is given for either relationship, so EF Core picks its default from each
        // foreign key's nullability. A required key gets cascade, and an optional one gets
        // ClientSetNull.
        builder.HasOne(d => d.IdPerfilNavigation).WithMany(p => p.TcsObjetoPermissaos)
            .HasForeignKey(d => d.IdPerfil)
            .HasConstraintName("FK_TCS_OBJETO_PERMISS_6DFC6FC5");

        builder.HasOne(d => d.IdUsuarioNavigation).WithMany(p => p.TcsObjetoPermissaos)
            .HasForeignKey(d => d.IdUsuario)
            .HasConstraintName("FK_TCS_OBJETO_PERMISS_DAA2C113");
    }
}

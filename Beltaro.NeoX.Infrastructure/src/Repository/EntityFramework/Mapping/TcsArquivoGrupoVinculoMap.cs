/*
 * Maps the links between files and file groups to LX_TCS.TCS_ARQUIVO_GRUPO_VINCULO for Entity
 * Framework Core. Each link has its own key, an order and an inactive flag, and it references one
 * file and one group.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsArquivoGrupoVinculoMap
    : IEntityTypeConfiguration<TcsArquivoGrupoVinculo>
{
        public void Configure(EntityTypeBuilder<TcsArquivoGrupoVinculo> builder)
        {
            // This mapping puts no unique index over IdArquivo and IdArquivoGrupo, so the same
            // file can be linked to one group more than once.
            builder.HasKey(e => e.IdTcsArquivoGrupoVinculo).HasName("XPK_TCS_ARQUIVO_GRUPO_VINCULO");

            builder.ToTable("TCS_ARQUIVO_GRUPO_VINCULO", "LX_TCS");

            builder.HasIndex(e => e.IdArquivo, "IX_ID_ARQUIVO");

            builder.HasIndex(e => e.IdArquivoGrupo, "IX_ID_ARQUIVO_GRUPO");

            builder.Property(e => e.IdTcsArquivoGrupoVinculo).HasColumnName("ID_TCS_ARQUIVO_GRUPO_VINCULO");
            builder.Property(e => e.IdArquivo).HasColumnName("ID_ARQUIVO");
            builder.Property(e => e.IdArquivoGrupo).HasColumnName("ID_ARQUIVO_GRUPO");
            builder.Property(e => e.Inativo).HasColumnName("INATIVO");
            builder.Property(e => e.Ordem).HasColumnName("ORDEM");

            builder.HasOne(d => d.IdArquivoNavigation).WithMany(p => p.TcsArquivoGrupoVinculos)
                .HasForeignKey(d => d.IdArquivo)
                .HasConstraintName("FK_TCS_ARQUIVO_GRUPO__0FBFDE0D");

            // EF Core does not cascade deleting a group to its links. The file relationship above
            // keeps EF Core's default.
            builder.HasOne(d => d.IdArquivoGrupoNavigation).WithMany(p => p.TcsArquivoGrupoVinculos)
                .HasForeignKey(d => d.IdArquivoGrupo)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_TCS_ARQUIVO_GRUPO__55E97949");
        }
}

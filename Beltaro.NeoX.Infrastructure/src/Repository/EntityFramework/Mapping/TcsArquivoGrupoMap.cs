/*
 * Maps file groups to LX_TCS.TCS_ARQUIVO_GRUPO for Entity Framework Core, with a key, a short code
 * and a description.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsArquivoGrupoMap
    : IEntityTypeConfiguration<TcsArquivoGrupo>
{
        public void Configure(EntityTypeBuilder<TcsArquivoGrupo> builder)
        {
            builder.HasKey(e => e.IdArquivoGrupo).HasName("XPK_TCS_ARQUIVO_GRUPO");

            builder.ToTable("TCS_ARQUIVO_GRUPO", "LX_TCS");

            // The code is unique across the whole table, unlike the unit symbols scoped by
            // IdBeltaro, and holds at most 10 non-Unicode characters.
            builder.HasIndex(e => e.CodArquivoGrupo, "XAK1_TCS_ARQUIVO_GRUPO")
                .IsUnique();

            builder.Property(e => e.IdArquivoGrupo).HasColumnName("ID_ARQUIVO_GRUPO");
            builder.Property(e => e.CodArquivoGrupo)
                .IsRequired()
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("COD_ARQUIVO_GRUPO");
            builder.Property(e => e.DescArquivoGrupo)
                .IsRequired()
                .HasMaxLength(90)
                .IsUnicode(false)
                .HasColumnName("DESC_ARQUIVO_GRUPO");
        }
}

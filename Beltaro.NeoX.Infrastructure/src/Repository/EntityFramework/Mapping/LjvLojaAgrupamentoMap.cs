/*
 * Maps LjvLojaAgrupamento onto LJV_LOJA_AGRUPAMENTO in schema LX_LJV with a named primary key and
 * plain columns; this map declares no relationships.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvLojaAgrupamentoMap : IEntityTypeConfiguration<LjvLojaAgrupamento>
    {
        public void Configure(EntityTypeBuilder<LjvLojaAgrupamento> builder)
        {
            builder.HasKey(e => e.IdLojaAgrupamento)
                .HasName("XPK_LJV_LOJA_AGRUPAMENTO");

            builder.ToTable("LJV_LOJA_AGRUPAMENTO", "LX_LJV");

            // The key keeps EF Core's default value generation, since no ValueGeneratedNever is
            // set.
            builder.Property(e => e.IdLojaAgrupamento)
                .HasColumnName("ID_LOJA_AGRUPAMENTO");

            // Required and varchar(60), so SQL Server rejects a null or longer description on
            // save.
            builder.Property(e => e.DescLojaAgrupamento)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_LOJA_AGRUPAMENTO");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.Inativo)
                .HasColumnName("INATIVO");

            builder.Property(e => e.LxLojaTipoAgrupamento)
                .HasColumnName("LX_LOJA_TIPO_AGRUPAMENTO");
        }
    }
}

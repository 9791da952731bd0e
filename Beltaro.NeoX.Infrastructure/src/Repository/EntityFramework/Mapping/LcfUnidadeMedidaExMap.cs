/*
 * Maps the unit-of-measure entity onto LX_LCF.LCF_UNIDADE_MEDIDA_EX, naming its primary key
 * constraint, indexing SimboloUnidade and storing both text columns as required non-Unicode
 * strings.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LcfUnidadeMedidaExMap : IEntityTypeConfiguration<LcfUnidadeMedidaEx>
    {
        public void Configure(EntityTypeBuilder<LcfUnidadeMedidaEx> builder)
        {
            builder.HasKey(e => e.IdUnidadeMedidaEx)
                    .HasName("XPK_LX_LCF.LCF_UNIDADE_MEDIDA_EX");
            builder.ToTable("LCF_UNIDADE_MEDIDA_EX", "LX_LCF");

            // A fill factor of 80 leaves about a fifth of each leaf page of this index free when
            // the index is built or rebuilt.
            builder.HasIndex(e => e.SimboloUnidade, "IX_SIMBOLO_UNIDADE")
                .HasFillFactor(80);

            // ValueGeneratedNever means the caller must set IdUnidadeMedidaEx before inserting,
            // because EF Core does not expect the database to produce it.
            builder.Property(e => e.IdUnidadeMedidaEx)
                .ValueGeneratedNever()
                .HasColumnName("ID_UNIDADE_MEDIDA_EX");

            builder.Property(e => e.NomeUnidade)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("NOME_UNIDADE");

            // At most 6 characters, so a longer symbol fails on save.
            builder.Property(e => e.SimboloUnidade)
                .IsRequired()
                .HasMaxLength(6)
                .IsUnicode(false)
                .HasColumnName("SIMBOLO_UNIDADE");
        }
    }
}

/*
 * Maps the adjustment-type lookup entity onto LX_FIN.FIN_CC_TIPO_AJUSTE for Entity Framework Core,
 * and adds an index on its finalidade reference column.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinCcTipoAjusteMap : IEntityTypeConfiguration<FinCcTipoAjuste>
    {
        public void Configure(EntityTypeBuilder<FinCcTipoAjuste> builder)
        {
            builder.HasKey(e => e.IdCcTipoAjuste).HasName("XPK_FIN_CC_TIPO_AJUSTE");

            builder.ToTable("FIN_CC_TIPO_AJUSTE", "LX_FIN");

            // The named index has no IsUnique call, so several adjustment types may share the same
            // IdOperacaoFinalidade value.
            builder.HasIndex(e => e.IdOperacaoFinalidade, "IX_ID_OPERACAO_FINALIDADE");

            // The key is never generated by the database, so every new row must carry its id.
            builder.Property(e => e.IdCcTipoAjuste)
                .ValueGeneratedNever()
                .HasColumnName("ID_CC_TIPO_AJUSTE");

            // This code allows three characters, one more than the two-character codes of the
            // other lookups.
            builder.Property(e => e.CodCcTipoAjuste)
                .IsRequired()
                .HasMaxLength(3)
                .IsUnicode(false)
                .HasColumnName("COD_CC_TIPO_AJUSTE");

            builder.Property(e => e.DescCcTipoAjuste)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_CC_TIPO_AJUSTE");

            builder.Property(e => e.IdOperacaoFinalidade).HasColumnName("ID_OPERACAO_FINALIDADE");
        }
    }
}

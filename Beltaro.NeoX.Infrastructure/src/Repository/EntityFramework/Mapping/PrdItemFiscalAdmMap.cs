/*
 * Maps PrdItemFiscalAdm onto LX_PRD.PRD_ITEM_FISCAL_ADM for EF Core. Each of the five Ex-prefixed
 * columns gets its own index with fill factor 80, but only ExIdItemFiscal is configured as a
 * foreign key, paired with the other side's PrdItemFiscalAdms collection.
 */
#nullable disable
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdItemFiscalAdmMap : IEntityTypeConfiguration<PrdItemFiscalAdm>
    {
        public void Configure(EntityTypeBuilder<PrdItemFiscalAdm> builder)
        {
            builder.HasKey(e => e.IdPrdItemFiscalAdm)
            .HasName("PK_LX_PRD.PRD_ITEM_FISCAL_ADM");

            builder.ToTable("PRD_ITEM_FISCAL_ADM", "LX_PRD");

            // On SQL Server, a fill factor of 80 leaves about 20% free space in each index leaf
            // page when the index is built or rebuilt, so later inserts split pages less often.
            builder.HasIndex(e => e.ExIdContaDespesa, "IX_EX_ID_CONTA_DESPESA")
            .HasFillFactor(80);

            builder.HasIndex(e => e.ExIdContaDespesaDev, "IX_EX_ID_CONTA_DESPESA_DEV")
            .HasFillFactor(80);

            builder.HasIndex(e => e.ExIdContaReceita, "IX_EX_ID_CONTA_RECEITA")
            .HasFillFactor(80);

            builder.HasIndex(e => e.ExIdContaReceitaDev, "IX_EX_ID_CONTA_RECEITA_DEV")
            .HasFillFactor(80);

            builder.HasIndex(e => e.ExIdItemFiscal, "IX_EX_ID_ITEM_FISCAL")
            .HasFillFactor(80);

            builder.Property(e => e.IdPrdItemFiscalAdm)
            .HasColumnName("ID_PRD_ITEM_FISCAL_ADM");

            // The four account columns are plain indexed values in this map, and no foreign key
            // constraint is configured for them here.
            builder.Property(e => e.ExIdContaDespesa)
            .HasColumnName("EX_ID_CONTA_DESPESA");

            builder.Property(e => e.ExIdContaDespesaDev)
            .HasColumnName("EX_ID_CONTA_DESPESA_DEV");

            builder.Property(e => e.ExIdContaReceita)
            .HasColumnName("EX_ID_CONTA_RECEITA");

            builder.Property(e => e.ExIdContaReceitaDev)
            .HasColumnName("EX_ID_CONTA_RECEITA_DEV");

            builder.Property(e => e.ExIdItemFiscal)
            .HasColumnName("EX_ID_ITEM_FISCAL");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            // With ClientSetNull, EF Core nulls ExIdItemFiscal only on tracked rows, and the
            // database constraint takes no cascade action.
            builder.HasOne(d => d.ExIdItemFiscalNavigation)
            .WithMany(p => p.PrdItemFiscalAdms)
            .HasForeignKey(d => d.ExIdItemFiscal)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_ITEM_FISCAL_AD_9D08BF5A");
        }
    }
}

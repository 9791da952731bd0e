/*
 * Maps the LnfNotaFiscalItemSaidaImpostoDev entity to table LNF_NOTA_FISCAL_ITEM_SAIDA_IMPOSTO_DEV
 * in schema LX_LNF through EF Core fluent configuration. Configure sets the named key, two indexes
 * and the column types. It then links each row to one tax and one outgoing invoice item through
 * two many-to-one relationships, and neither of them cascades deletes.
 */
using System.Linq.Expressions;
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LnfNotaFiscalItemSaidaImpostoDevMap : IEntityTypeConfiguration<LnfNotaFiscalItemSaidaImpostoDev>
    {
        public void Configure(EntityTypeBuilder<LnfNotaFiscalItemSaidaImpostoDev> builder)
        {
            // The key name only shapes the constraint that migrations or scripts emit. Without
            // ValueGeneratedNever, EF conventions decide whether the key is generated on insert.
            builder.HasKey(e => e.IdNotaFiscalItemSaidaImpostoDev)
                .HasName("XPK_LNF_NOTA_FISCAL_ITEM_SAIDA_IMPOSTO_DEV");

            builder.ToTable("LNF_NOTA_FISCAL_ITEM_SAIDA_IMPOSTO_DEV", "LX_LNF");

            // Each index covers one of the foreign-key columns configured at the end, so lookups
            // by item or by tax can use it.
            builder.HasIndex(e => e.IdNotaFiscalItemSaida, "IX_FK__FK_LNF_NOTA_FISCAL_IT_C5D639F7");

            builder.HasIndex(e => e.IdImposto, "IX_FK__FK_LNF_NOTA_FISCAL_IT_CD252090");

            builder.Property(e => e.IdNotaFiscalItemSaidaImpostoDev).HasColumnName("ID_NOTA_FISCAL_ITEM_SAIDA_IMPOSTO_DEV");

            // numeric(8, 5) leaves three digits before the point, so 18.5 is stored as 18.50000
            // while 1000 does not fit.
            builder.Property(e => e.Aliquota).HasColumnName("ALIQUOTA").HasColumnType("numeric(8, 5)");

            builder.Property(e => e.CodSituacaoTributaria)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasColumnName("COD_SITUACAO_TRIBUTARIA");

            builder.Property(e => e.IdImposto).HasColumnName("ID_IMPOSTO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdNotaFiscalItemSaida).HasColumnName("ID_NOTA_FISCAL_ITEM_SAIDA");

            // numeric(15, 2) allows 13 integer digits and two decimal places.
            builder.Property(e => e.ValorBaseImposto).HasColumnName("VALOR_BASE_IMPOSTO").HasColumnType("numeric(15, 2)");

            builder.Property(e => e.ValorImposto).HasColumnName("VALOR_IMPOSTO").HasColumnType("numeric(15, 2)");

            // With ClientSetNull, deleting a tracked tax sets IdImposto to null on tracked rows of
            // this entity, and the database does not cascade. If IdImposto is not nullable,
            // SaveChanges fails instead.
            builder.HasOne(d => d.IdImpostoNavigation).WithMany(p => p.LnfNotaFiscalItemSaidaImpostoDevs)
                .HasForeignKey(d => d.IdImposto)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_CD252090");

            // The same rule applies to the invoice item, so these rows are never removed along
            // with it.
            builder.HasOne(d => d.IdNotaFiscalItemSaidaNavigation).WithMany(p => p.LnfNotaFiscalItemSaidaImpostoDevs)
                .HasForeignKey(d => d.IdNotaFiscalItemSaida)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_C5D639F7");
        }
    }
}

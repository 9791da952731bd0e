/*
 * Maps LnfNotaFiscalItemSaidaImposto to table LNF_NOTA_FISCAL_ITEM_SAIDA_IMPOSTO in schema LX_LNF.
 * Each row ties an outgoing invoice item to a tax and to a tax rule through three many-to-one
 * relationships, with an index on each foreign key. Only the tax link sets its delete behaviour
 * explicitly. The other two follow EF's defaults.
 */
using System.Linq.Expressions;
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LnfNotaFiscalItemSaidaImpostoMap : IEntityTypeConfiguration<LnfNotaFiscalItemSaidaImposto>
    {
        public void Configure(EntityTypeBuilder<LnfNotaFiscalItemSaidaImposto> builder)
        {
            // LnfNotaFiscalItemSaidaImpostoDevOrig uses this key as its own primary key.
            builder.HasKey(e => e.IdNotaFiscalItemSaidaImposto)
                .HasName("XPK_LNF_NOTA_FISCAL_ITEM_SAIDA_IMPOSTO");

            builder.ToTable("LNF_NOTA_FISCAL_ITEM_SAIDA_IMPOSTO", "LX_LNF");

            // Fill factor 95 leaves about 5% of each page free on these three indexes.
            builder.HasIndex(e => e.IdImposto, "IX_ID_IMPOSTO").HasFillFactor(95);

            builder.HasIndex(e => e.IdImpostoRegra, "IX_ID_IMPOSTO_REGRA").HasFillFactor(95);

            builder.HasIndex(e => e.IdNotaFiscalItemSaida, "IX_ID_NOTA_FISCAL_ITEM_SAIDA").HasFillFactor(95);

            builder.Property(e => e.IdNotaFiscalItemSaidaImposto).HasColumnName("ID_NOTA_FISCAL_ITEM_SAIDA_IMPOSTO");

            builder.Property(e => e.Aliquota).HasColumnName("ALIQUOTA").HasColumnType("numeric(8, 5)");

            builder.Property(e => e.CodSituacaoTributaria)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasColumnName("COD_SITUACAO_TRIBUTARIA");

            builder.Property(e => e.IdImposto).HasColumnName("ID_IMPOSTO");

            builder.Property(e => e.IdImpostoRegra).HasColumnName("ID_IMPOSTO_REGRA");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdNotaFiscalItemSaida).HasColumnName("ID_NOTA_FISCAL_ITEM_SAIDA");

            builder.Property(e => e.IndicaImpostoAgregado).HasColumnName("INDICA_IMPOSTO_AGREGADO");

            builder.Property(e => e.ValorBaseImposto).HasColumnName("VALOR_BASE_IMPOSTO").HasColumnType("numeric(15, 2)");

            builder.Property(e => e.ValorImposto).HasColumnName("VALOR_IMPOSTO").HasColumnType("numeric(15, 2)");

            // ClientSetNull means deleting a tax does not cascade to these rows. Only tracked rows
            // get IdImposto nulled, and the save fails if that column is required.
            builder.HasOne(d => d.LcfImposto).WithMany(p => p.LnfNotaFiscalItemSaidaImpostos)
                .HasForeignKey(d => d.IdImposto)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_C33E25BF");

            // Without OnDelete, EF's convention applies: cascade if IdImpostoRegra is required,
            // ClientSetNull if it is optional.
            builder.HasOne(d => d.IdImpostoRegraNavigation).WithMany(p => p.LnfNotaFiscalItemSaidaImpostos)
                .HasForeignKey(d => d.IdImpostoRegra)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_453174AF");

            // The same default applies here. If IdNotaFiscalItemSaida is required, deleting an
            // invoice item also deletes its tax rows.
            builder.HasOne(d => d.IdNotaFiscalItemSaidaNavigation).WithMany(p => p.LnfNotaFiscalItemSaidaImpostos)
                .HasForeignKey(d => d.IdNotaFiscalItemSaida)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_CBB8BF5F");
        }
    }
}

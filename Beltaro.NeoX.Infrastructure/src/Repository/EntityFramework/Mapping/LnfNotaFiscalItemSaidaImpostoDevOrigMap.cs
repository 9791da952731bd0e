/*
 * Maps LnfNotaFiscalItemSaidaImpostoDevOrig to table LNF_NOTA_FISCAL_ITEM_SAIDA_IMPOSTO_DEV_ORIG
 * in schema LX_LNF as a one-to-one extension of LnfNotaFiscalItemSaidaImposto. Its primary key is
 * also its foreign key, so each row takes its id from the tax row it extends. The key is never
 * generated. The remaining properties set column names, lengths, decimal precisions and a database
 * default.
 */
using System.Linq.Expressions;
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LnfNotaFiscalItemSaidaImpostoDevOrigMap : IEntityTypeConfiguration<LnfNotaFiscalItemSaidaImpostoDevOrig>
    {
        public void Configure(EntityTypeBuilder<LnfNotaFiscalItemSaidaImpostoDevOrig> builder)
        {
            // Because this key doubles as the foreign key configured at the end, a tax row can
            // have at most one row here.
            builder.HasKey(e => e.IdNotaFiscalItemSaidaImposto)
                .HasName("PK_LX_LNF.LNF_NOTA_FISCAL_ITEM_SAIDA_IMPOSTO_DEV_ORIG");

            builder.ToTable("LNF_NOTA_FISCAL_ITEM_SAIDA_IMPOSTO_DEV_ORIG", "LX_LNF");

            // Fill factor 80 leaves about a fifth of each index page free when the index is built.
            builder.HasIndex(e => e.IdNotaFiscalItemSaidaImposto, "IX_ID_NOTA_FISCAL_ITEM_SAIDA_IMPOSTO")
                .HasFillFactor(80);

            // ValueGeneratedNever means the caller must set the id to that of the related tax row.
            // EF sends the value as given, so an unset 0 would be stored as 0.
            builder.Property(e => e.IdNotaFiscalItemSaidaImposto)
                .ValueGeneratedNever()
                .HasColumnName("ID_NOTA_FISCAL_ITEM_SAIDA_IMPOSTO");

            // The database fills ALIQUOTA with 0 only when an insert leaves the column out.
            builder.Property(e => e.Aliquota)
                .HasDefaultValueSql("((0))")
                .HasColumnName("ALIQUOTA")
                .HasColumnType("numeric(8, 5)");

            builder.Property(e => e.CodModalidadeBase)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasColumnName("COD_MODALIDADE_BASE");

            builder.Property(e => e.CodMotivoDesoneracaoDevOrig)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasColumnName("COD_MOTIVO_DESONERACAO_DEV_ORIG");

            builder.Property(e => e.CodSituacaoTributaria)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasColumnName("COD_SITUACAO_TRIBUTARIA");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            // numeric(13, 10) has three integer digits and ten decimals, so a value such as 35.5
            // fits and 1000 does not.
            builder.Property(e => e.PorcMargemAgregada)
                .HasColumnName("PORC_MARGEM_AGREGADA")
                .HasColumnType("numeric(13, 10)");

            builder.Property(e => e.PorcReducaoBase)
                .HasColumnName("PORC_REDUCAO_BASE")
                .HasColumnType("numeric(13, 10)");

            builder.Property(e => e.ValorBaseImpostoDevOrig)
                .HasColumnName("VALOR_BASE_IMPOSTO_DEV_ORIG")
                .HasColumnType("numeric(15, 2)");

            builder.Property(e => e.ValorImpostoDesoneradoDevOrig)
                .HasColumnName("VALOR_IMPOSTO_DESONERADO_DEV_ORIG")
                .HasColumnType("numeric(15, 2)");

            builder.Property(e => e.ValorImpostoDevOrig)
                .HasColumnName("VALOR_IMPOSTO_DEV_ORIG")
                .HasColumnType("numeric(15, 2)");

            // The generic HasForeignKey marks this type as the dependent side, which a one-to-one
            // relationship needs. Under ClientSetNull, deleting the tax row does not cascade here,
            // and the key cannot be nulled, so these rows must be removed first.
            builder.HasOne(d => d.IdNotaFiscalItemSaidaImpostoNavigation).WithOne(p => p.LnfNotaFiscalItemSaidaImpostoDevOrig)
                .HasForeignKey<LnfNotaFiscalItemSaidaImpostoDevOrig>(d => d.IdNotaFiscalItemSaidaImposto)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_1CEE1597");
        }
    }
}

/*
 * Maps a per-invoice tax summary for entrada invoices to a grouped SQL query over those invoices,
 * their items and each item's tax rows. Configure sets the query, a composite key that identifies
 * one group, the column each property reads, and navigations back to the invoice and to the tax
 * record.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Mapping
{
    public class LnfNotaFiscalEntradaImpostoSumMap : IEntityTypeConfiguration<LnfNotaFiscalEntradaImpostoSum>
    {
        public void Configure(EntityTypeBuilder<LnfNotaFiscalEntradaImpostoSum> builder)
        {
            // Each row totals one invoice's tax rows that share a situation code, rate and tax.
            // VL_OPR sums item values and VL_RED_BC sums item value minus tax base, so items of
            // 100 and 50 with bases 80 and 50 give VL_OPR 150, VALOR_BASE_IMPOSTO 130 and
            // VL_RED_BC 20.
            var sqlQuery = 
					@"SELECT 
							N.ID_NOTA_FISCAL_ENTRADA, NIP.COD_SITUACAO_TRIBUTARIA, NIP.ALIQUOTA, 
							SUM(NIP.VALOR_BASE_IMPOSTO) VALOR_BASE_IMPOSTO, SUM(NIP.VALOR_IMPOSTO) VALOR_IMPOSTO, DI.ID_IMPOSTO,
                            SUM(NI.VALOR_ITEM) VL_OPR, SUM(NI.VALOR_ITEM - NIP.VALOR_BASE_IMPOSTO) VL_RED_BC
						FROM 
							LX_LNF.LNF_NOTA_FISCAL_ENTRADA N (NOLOCK)
							INNER JOIN LX_LNF.LNF_NOTA_FISCAL_ITEM_ENTRADA NI (NOLOCK) ON N.ID_NOTA_FISCAL_ENTRADA = NI.ID_NOTA_FISCAL_ENTRADA
							INNER JOIN LX_LNF.LNF_NOTA_FISCAL_ITEM_ENTRADA_IMPOSTO NIP (NOLOCK) ON NI.ID_NOTA_FISCAL_ITEM_ENTRADA = NIP.ID_NOTA_FISCAL_ITEM_ENTRADA
							LEFT JOIN LX_LCF.LCF_IMPOSTO DI (NOLOCK) ON NIP.ID_IMPOSTO = DI.ID_IMPOSTO
						GROUP BY 
							N.ID_NOTA_FISCAL_ENTRADA, NIP.COD_SITUACAO_TRIBUTARIA, NIP.ALIQUOTA, DI.ID_IMPOSTO";
            builder.ToSqlQuery(sqlQuery);

            // The key matches the query's grouping: invoice, situation code, rate and tax. A tax
            // row with no LCF_IMPOSTO match yields a null ID_IMPOSTO.
            builder.HasKey(e => new { e.IdNotaFiscalEntrada, e.CodSituacaoTributaria, e.Aliquota, e.IdImposto });
			
			builder.Property(e => e.IdNotaFiscalEntrada)
                .HasColumnName("ID_NOTA_FISCAL_ENTRADA");

			builder.Property(e => e.CodSituacaoTributaria)
                .HasColumnName("COD_SITUACAO_TRIBUTARIA");

			builder.Property(e => e.Aliquota)
                .HasColumnName("ALIQUOTA");

			builder.Property(e => e.ValorBaseImposto)
                .HasColumnName("VALOR_BASE_IMPOSTO");

			builder.Property(e => e.ValorImposto)
                .HasColumnName("VALOR_IMPOSTO");

			builder.Property(e => e.IdImposto)
                .HasColumnName("ID_IMPOSTO");

			builder.Property(e => e.ValorRedBc)
                .HasColumnName("VL_RED_BC");

			builder.Property(e => e.ValorOpr)
                .HasColumnName("VL_OPR");

			// An invoice reaches its grouped tax rows through its LnfNotaFiscalEntradaImpostoSum
			// collection, matched on IdNotaFiscalEntrada.
			builder.HasOne(d => d.LnfNotaFiscalEntrada)
			    .WithMany(p => p.LnfNotaFiscalEntradaImpostoSum)
			    .HasForeignKey(d => d.IdNotaFiscalEntrada)
		    	.HasConstraintName("IdNotaFiscalEntrada");

			// A row whose IdImposto is null has no LcfImposto to load.
			builder.HasOne(d => d.LcfImposto)
			    .WithMany(p => p.LnfNotaFiscalEntradaImpostoSum)
			    .HasForeignKey(d => d.IdImposto)
		    	.HasConstraintName("IdImposto");
        }
    }
}

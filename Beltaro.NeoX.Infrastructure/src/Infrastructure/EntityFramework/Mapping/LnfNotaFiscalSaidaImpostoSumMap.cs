/*
 * Maps a per-invoice tax summary for saida invoices to a grouped SQL query that joins those
 * invoices, their items, the items' tax rows and the tax table. Configure supplies the query, a
 * composite key over the grouping columns, the column each property reads, and navigations from a
 * summary row to its invoice and its tax record.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Mapping
{
    public class LnfNotaFiscalSaidaImpostoSumMap : IEntityTypeConfiguration<LnfNotaFiscalSaidaImpostoSum>
    {
        public void Configure(EntityTypeBuilder<LnfNotaFiscalSaidaImpostoSum> builder)
        {
            // Rows are grouped by invoice, situation code, rate and tax, and the amounts are
            // summed within each group. For example, one item valued 200 with a tax base of 150
            // and another valued 100 with a base of 100 give VL_OPR 300, VALOR_BASE_IMPOSTO 250
            // and VL_RED_BC 50.
            var sqlQuery = 
					@"SELECT 
							N.ID_NOTA_FISCAL_SAIDA, NIP.COD_SITUACAO_TRIBUTARIA, NIP.ALIQUOTA, 
							SUM(NIP.VALOR_BASE_IMPOSTO) VALOR_BASE_IMPOSTO, SUM(NIP.VALOR_IMPOSTO) VALOR_IMPOSTO, DI.ID_IMPOSTO,
                            SUM(NI.VALOR_ITEM) VL_OPR, SUM(NI.VALOR_ITEM - NIP.VALOR_BASE_IMPOSTO) VL_RED_BC
						FROM 
							LX_LNF.LNF_NOTA_FISCAL_SAIDA N (NOLOCK)
							INNER JOIN LX_LNF.LNF_NOTA_FISCAL_ITEM_SAIDA NI (NOLOCK) ON N.ID_NOTA_FISCAL_SAIDA = NI.ID_NOTA_FISCAL_SAIDA
							INNER JOIN LX_LNF.LNF_NOTA_FISCAL_ITEM_SAIDA_IMPOSTO NIP (NOLOCK) ON NI.ID_NOTA_FISCAL_ITEM_SAIDA = NIP.ID_NOTA_FISCAL_ITEM_SAIDA
							LEFT JOIN LX_LCF.LCF_IMPOSTO DI (NOLOCK) ON NIP.ID_IMPOSTO = DI.ID_IMPOSTO
						GROUP BY 
							N.ID_NOTA_FISCAL_SAIDA, NIP.COD_SITUACAO_TRIBUTARIA, NIP.ALIQUOTA, DI.ID_IMPOSTO";
            builder.ToSqlQuery(sqlQuery);

            // The key includes situation code and rate, which also split the groups, so it is
            // unique for each grouped row.
            builder.HasKey(e => new { e.IdNotaFiscalSaida, e.IdImposto, e.CodSituacaoTributaria, e.Aliquota });
			
			builder.Property(e => e.IdNotaFiscalSaida)
                .HasColumnName("ID_NOTA_FISCAL_SAIDA");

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

			// Exposes the grouped rows on the invoice entity as LnfNotaFiscalSaidaImpostoSum,
			// joined on IdNotaFiscalSaida.
			builder.HasOne(d => d.LnfNotaFiscalSaida)
			    .WithMany(p => p.LnfNotaFiscalSaidaImpostoSum)
			    .HasForeignKey(d => d.IdNotaFiscalSaida)
		    	.HasConstraintName("IdNotaFiscalSaida");

			// Ties each row to LcfImposto through IdImposto. The query's LEFT JOIN can leave
			// IdImposto null, and a null IdImposto leaves no tax record to follow.
			builder.HasOne(d => d.LcfImposto)
			    .WithMany(p => p.LnfNotaFiscalSaidaImpostoSum)
			    .HasForeignKey(d => d.IdImposto)
		    	.HasConstraintName("IdImposto");
        }
    }
}

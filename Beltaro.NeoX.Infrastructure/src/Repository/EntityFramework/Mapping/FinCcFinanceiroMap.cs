/*
 * Maps the financial entity onto table LX_FIN.FIN_CC_FINANCEIRO for EF Core. Configure sets the
 * primary key, the named indexes, the column names and store types, and then the foreign keys.
 * Rede and Tef each get their own payment date, forecast date, status id, status text, gross value
 * and net value columns. The FinCcFinanceiroDivergencium map hangs its rows off this table's key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
	public class FinCcFinanceiroMap : IEntityTypeConfiguration<Entity.FinCcFinanceiro>
	{
		public void Configure(EntityTypeBuilder<Entity.FinCcFinanceiro> builder)
		{
			builder.HasKey(e => e.IdCcFinanceiro)
					.HasName("PK_LX_FIN.FIN_CC_FINANCEIRO");

			builder.ToTable("FIN_CC_FINANCEIRO", "LX_FIN");

			// No fill factor is set on this index, the composite below, or the first two IdBeltaro
			// indexes, so they take the server's default.
			builder.HasIndex(e => e.DataPrevisaoPagamentoRede, "IX_DATA_PREVISAO_PAGAMENTO_REDE");

			// Leads with the same column as the index above, so queries on the forecast date alone
			// could use either; this one adds ChaveLotePagamento for lookups by date and batch key
			// together.
			builder.HasIndex(e => new { e.DataPrevisaoPagamentoRede, e.ChaveLotePagamento }, "IX_DATA_PRE_PAG_REDE_CHAVE_LOTE");

			// Fill factor 80 leaves about 20% of each leaf page free when the index is built.
			builder.HasIndex(e => e.IdCcStatusParcelaRede, "IX_ID_CC_STATUS_PARCELA_REDE")
					.HasFillFactor(80);

			builder.HasIndex(e => e.IdCcStatusParcelaTef, "IX_ID_CC_STATUS_PARCELA_TEF")
					.HasFillFactor(80);

			builder.HasIndex(e => e.IdCcUsuarioMov, "IX_ID_CC_USUARIO_MOV")
					.HasFillFactor(80);

			builder.HasIndex(e => e.IdCcVenda, "IX_ID_CC_VENDA")
					.HasFillFactor(80);

			builder.HasIndex(e => e.IdDocMov, "IX_ID_DOC_MOV")
					.HasFillFactor(80);

			builder.HasIndex(e => e.IdFinReceberCartaoParcela, "IX_ID_FIN_RECEBER_CARTAO_PARCELA")
					.HasFillFactor(80);

			// These composite indexes lead with IdBeltaro, so they only help queries that filter
			// on that column first.
			builder.HasIndex(e => new { e.IdBeltaro, e.DataPagamentoRede }, "IX_ID_BELTARO_DATA_PAGAMENTO_REDE");

			builder.HasIndex(e => new { e.IdBeltaro, e.DataPrevisaoPagamentoRede }, "IX_ID_BELTARO_DATA_PREVISAO_PAGAMENTO_REDE");

			// Of the three IdBeltaro indexes, only this one sets fill factor 80.
			builder.HasIndex(e => new { e.IdBeltaro, e.IdTransacao }, "XIE1_FIN_CC_FINANCEIRO")
					.HasFillFactor(80);

			builder.Property(e => e.IdCcFinanceiro).HasColumnName("ID_CC_FINANCEIRO");
			// The three lote keys default to 0 in the database; an insert that leaves the property
			// at its type's default lets the database fill in the value.
			builder.Property(e => e.ChaveLotePagamento)
					.HasDefaultValueSql("((0))")
					.HasColumnName("CHAVE_LOTE_PAGAMENTO");
			builder.Property(e => e.ChaveLoteVenda)
					.HasDefaultValueSql("((0))")
					.HasColumnName("CHAVE_LOTE_VENDA");
			builder.Property(e => e.ChaveLoteVendaSubstituto)
					.HasDefaultValueSql("((0))")
					.HasColumnName("CHAVE_LOTE_VENDA_SUBSTITUTO");
			// SQL Server datetime stores time only to about 1/300 of a second, so finer DateTime
			// values are rounded on save; the same holds for the four dates below.
			builder.Property(e => e.DataCcMov)
					.HasColumnType("datetime")
					.HasColumnName("DATA_CC_MOV");
			builder.Property(e => e.DataPagamentoRede)
					.HasColumnType("datetime")
					.HasColumnName("DATA_PAGAMENTO_REDE");
			builder.Property(e => e.DataPagamentoTef)
					.HasColumnType("datetime")
					.HasColumnName("DATA_PAGAMENTO_TEF");
			builder.Property(e => e.DataPrevisaoPagamentoRede)
					.HasColumnType("datetime")
					.HasColumnName("DATA_PREVISAO_PAGAMENTO_REDE");
			builder.Property(e => e.DataPrevisaoPagamentoTef)
					.HasColumnType("datetime")
					.HasColumnName("DATA_PREVISAO_PAGAMENTO_TEF");
			builder.Property(e => e.IdCcStatusParcelaRede).HasColumnName("ID_CC_STATUS_PARCELA_REDE");
			builder.Property(e => e.IdCcStatusParcelaTef).HasColumnName("ID_CC_STATUS_PARCELA_TEF");
			builder.Property(e => e.IdCcUsuarioMov).HasColumnName("ID_CC_USUARIO_MOV");
			builder.Property(e => e.IdCcVenda).HasColumnName("ID_CC_VENDA");
			builder.Property(e => e.IdDocMov).HasColumnName("ID_DOC_MOV");
			builder.Property(e => e.IdFinReceberCartaoParcela).HasColumnName("ID_FIN_RECEBER_CARTAO_PARCELA");
			builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
			builder.Property(e => e.IdTransacao).HasColumnName("ID_TRANSACAO");
			builder.Property(e => e.IndicaAntecipacao).HasColumnName("INDICA_ANTECIPACAO");
			builder.Property(e => e.IndicaCanceladoOrigem).HasColumnName("INDICA_CANCELADO_ORIGEM");
			// Maps to varchar(25).
			builder.Property(e => e.LoteVenda)
					.HasMaxLength(25)
					.IsUnicode(false)
					.HasColumnName("LOTE_VENDA");
			// Defaults to 1 in the database, under the same insert rule as the lote keys above.
			builder.Property(e => e.LxCcStatusFinanceiro)
					.HasDefaultValueSql("((1))")
					.HasColumnName("LX_CC_STATUS_FINANCEIRO");
			builder.Property(e => e.NumeroParcela).HasColumnName("NUMERO_PARCELA");
			// Both status text columns are varchar(10) and are kept apart from the status id
			// columns mapped above.
			builder.Property(e => e.StatusParcelaRede)
					.HasMaxLength(10)
					.IsUnicode(false)
					.HasColumnName("STATUS_PARCELA_REDE");
			builder.Property(e => e.StatusParcelaTef)
					.HasMaxLength(10)
					.IsUnicode(false)
					.HasColumnName("STATUS_PARCELA_TEF");
			// numeric(15, 2) holds 13 digits before the point and 2 after, so the largest value is
			// 9999999999999.99 and a third decimal place cannot be stored; the four value columns
			// below share this type.
			builder.Property(e => e.ValorAntecipacao)
					.HasColumnType("numeric(15, 2)")
					.HasColumnName("VALOR_ANTECIPACAO");
			builder.Property(e => e.ValorBrutoRede)
					.HasColumnType("numeric(15, 2)")
					.HasColumnName("VALOR_BRUTO_REDE");
			builder.Property(e => e.ValorBrutoTef)
					.HasColumnType("numeric(15, 2)")
					.HasColumnName("VALOR_BRUTO_TEF");
			builder.Property(e => e.ValorLiquidoRede)
					.HasColumnType("numeric(15, 2)")
					.HasColumnName("VALOR_LIQUIDO_REDE");
			builder.Property(e => e.ValorLiquidoTef)
					.HasColumnType("numeric(15, 2)")
					.HasColumnName("VALOR_LIQUIDO_TEF");

			// Together with the Tef relationship below, this gives the Rede and Tef status columns
			// separate foreign keys and separate inverse collections, so EF does not merge them
			// into one link.
			builder.HasOne(d => d.IdCcStatusParcelaRedeNavigation).WithMany(p => p.FinCcFinanceiroIdCcStatusParcelaRedeNavigations)
					.HasForeignKey(d => d.IdCcStatusParcelaRede)
					.HasConstraintName("FK_FIN_CC_FINANCEIRO_3F736FC5");

			builder.HasOne(d => d.IdCcStatusParcelaTefNavigation).WithMany(p => p.FinCcFinanceiroIdCcStatusParcelaTefNavigations)
					.HasForeignKey(d => d.IdCcStatusParcelaTef)
					.HasConstraintName("FK_FIN_CC_FINANCEIRO_6A6657C6");

			// Links each row to a sale through IdCcVenda; the sale side lists these rows in its
			// FinCcFinanceiros collection.
			builder.HasOne(d => d.IdCcVendaNavigation).WithMany(p => p.FinCcFinanceiros)
					.HasForeignKey(d => d.IdCcVenda)
					.HasConstraintName("FK_FIN_CC_FINANCEIRO_4A6CB152");

			// Links each row to the row named by IdFinReceberCartaoParcela, whose lookups are
			// served by IX_ID_FIN_RECEBER_CARTAO_PARCELA above.
			builder.HasOne(d => d.IdFinReceberCartaoParcelaNavigation).WithMany(p => p.FinCcFinanceiros)
					.HasForeignKey(d => d.IdFinReceberCartaoParcela)
					.HasConstraintName("FK_FIN_CC_FINANCEIRO_96E75C5D");
		}
	}
}

/*
 * Maps the FinPagarParcela entity onto table FIN_PAGAR_PARCELA in schema LX_FIN for Entity
 * Framework Core. It sets the key and its constraint name, five single-column indexes, and each
 * property's column name, plus SQL type, length and Unicode choice where given. It also sets two
 * one-to-many links to other entities. EF Core runs Configure while it builds the model, and the
 * names set here are the ones that generated SQL and migrations use.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

#pragma warning disable
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinPagarParcelaMap : IEntityTypeConfiguration<FinPagarParcela>
    {
        public void Configure(EntityTypeBuilder<FinPagarParcela> builder)
        {
            // Naming the key constraint explicitly stops EF Core from generating its default PK_
            // name.
            builder.HasKey(e => e.IdPagarParcela)
                .HasName("XPK_FIN_PAGAR_PARCELA");

            // The second argument is the schema, so queries target LX_FIN.FIN_PAGAR_PARCELA rather
            // than the default schema.
            builder.ToTable("FIN_PAGAR_PARCELA", "LX_FIN");

            // Each HasIndex call creates a non-unique index on one column under the exact name
            // given, including the two date indexes below.
            builder.HasIndex(e => e.IdContaCaixaCorrente, "IX_ID_CONTA_CAIXA_CORRENTE");

            builder.HasIndex(e => e.IdOperacaoFinalidadePagar, "IX_ID_OPERACAO_FINALIDADE_PAGAR");

            builder.HasIndex(e => e.IdPagarFatura, "IX_ID_PAGAR_FATURA");

            builder.HasIndex(e => e.Vencimento, "XIE1_FIN_PAGAR_FATURA");

            builder.HasIndex(e => e.VencimentoReal, "XIE2_FIN_PAGAR_FATURA");

            // Only the column name is set here. The key's value generation follows EF Core
            // convention for the property's CLR type.
            builder.Property(e => e.IdPagarParcela).HasColumnName("ID_PAGAR_PARCELA");

            // numeric(12, 6) keeps six decimals and six integer digits, so the largest value is
            // 999999.999999.
            builder.Property(e => e.CambioNegociado)
                .HasColumnType("numeric(12, 6)")
                .HasColumnName("CAMBIO_NEGOCIADO");

            // IsUnicode(false) makes the column varchar(50) rather than nvarchar(50) on SQL
            // Server. Longer strings fail on save or are rejected by validation.
            builder.Property(e => e.CodigoBarra)
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("CODIGO_BARRA");

            // A date column has no time part, so any time on the CLR value is lost on the round
            // trip.
            builder.Property(e => e.DataAgendamento)
                .HasColumnType("date")
                .HasColumnName("DATA_AGENDAMENTO");

            // Unlike DataAgendamento, this datetime column keeps the time of day.
            builder.Property(e => e.DataDescontoVencimento)
                .HasColumnType("datetime")
                .HasColumnName("DATA_DESCONTO_VENCIMENTO");

            builder.Property(e => e.DataInativacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_INATIVACAO");

            // Columns set with a name only get their SQL type and nullability from the CLR
            // property type by convention.
            builder.Property(e => e.DiasProrrogados).HasColumnName("DIAS_PRORROGADOS");

            builder.Property(e => e.IdContaCaixaCorrente).HasColumnName("ID_CONTA_CAIXA_CORRENTE");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdOperacaoFinalidadePagar).HasColumnName("ID_OPERACAO_FINALIDADE_PAGAR");

            builder.Property(e => e.IdPagarFatura).HasColumnName("ID_PAGAR_FATURA");

            builder.Property(e => e.Inativo).HasColumnName("INATIVO");

            builder.Property(e => e.IndicaProtesto).HasColumnName("INDICA_PROTESTO");

            builder.Property(e => e.NumeroBancario)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("NUMERO_BANCARIO");

            // IsRequired makes the column NOT NULL and makes EF reject a null value. At most three
            // non-Unicode characters fit, for example "12" or "999".
            builder.Property(e => e.Parcela)
                .IsRequired()
                .HasMaxLength(3)
                .IsUnicode(false)
                .HasColumnName("PARCELA");

            // numeric(13, 10) leaves three integer digits, so values up to 999.9999999999 fit. For
            // example, 2.5 is stored as 2.5000000000.
            builder.Property(e => e.PorcDescontoVencimento)
                .HasColumnType("numeric(13, 10)")
                .HasColumnName("PORC_DESCONTO_VENCIMENTO");

            // All the amount columns share numeric(14, 2): twelve integer digits and two decimals.
            // A value such as 10.005 is rounded to two places by the provider or database.
            builder.Property(e => e.TotalAcrescimoEfetivado)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("TOTAL_ACRESCIMO_EFETIVADO");

            builder.Property(e => e.TotalAcrescimoEfetivadoPadrao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("TOTAL_ACRESCIMO_EFETIVADO_PADRAO");

            builder.Property(e => e.TotalAcrescimoGerado)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("TOTAL_ACRESCIMO_GERADO");

            builder.Property(e => e.TotalAcrescimoGeradoPadrao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("TOTAL_ACRESCIMO_GERADO_PADRAO");

            builder.Property(e => e.TotalDescontoEfetivado)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("TOTAL_DESCONTO_EFETIVADO");

            builder.Property(e => e.TotalDescontoEfetivadoPadrao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("TOTAL_DESCONTO_EFETIVADO_PADRAO");

            builder.Property(e => e.TotalDescontoGerado)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("TOTAL_DESCONTO_GERADO");

            builder.Property(e => e.TotalDescontoGeradoPadrao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("TOTAL_DESCONTO_GERADO_PADRAO");

            builder.Property(e => e.TotalJurosEfetivado)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("TOTAL_JUROS_EFETIVADO");

            builder.Property(e => e.TotalJurosEfetivadoPadrao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("TOTAL_JUROS_EFETIVADO_PADRAO");

            builder.Property(e => e.TotalJurosGerado)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("TOTAL_JUROS_GERADO");

            builder.Property(e => e.TotalJurosGeradoPadrao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("TOTAL_JUROS_GERADO_PADRAO");

            builder.Property(e => e.TotalMultaEfetivada)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("TOTAL_MULTA_EFETIVADA");

            builder.Property(e => e.TotalMultaEfetivadaPadrao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("TOTAL_MULTA_EFETIVADA_PADRAO");

            builder.Property(e => e.TotalMultaGerada)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("TOTAL_MULTA_GERADA");

            builder.Property(e => e.TotalMultaGeradaPadrao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("TOTAL_MULTA_GERADA_PADRAO");

            builder.Property(e => e.TotalValorMov)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("TOTAL_VALOR_MOV");

            builder.Property(e => e.TotalValorMovPadrao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("TOTAL_VALOR_MOV_PADRAO");

            builder.Property(e => e.ValorEmAberto)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR_EM_ABERTO");

            builder.Property(e => e.ValorOriginal)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR_ORIGINAL");

            builder.Property(e => e.ValorOriginalPadrao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR_ORIGINAL_PADRAO");

            // Vencimento and VencimentoReal are both date-only and each has its own index, so
            // filters on either date can use an index.
            builder.Property(e => e.Vencimento)
                .HasColumnType("date")
                .HasColumnName("VENCIMENTO");

            builder.Property(e => e.VencimentoReal)
                .HasColumnType("date")
                .HasColumnName("VENCIMENTO_REAL");

            // Each parcel points to at most one current cash account, and that account's
            // FinPagarParcelas collection holds the reverse side. No OnDelete is set, so delete
            // behaviour follows EF convention for the foreign key's nullability.
            builder.HasOne(d => d.IdContaCaixaCorrenteNavigation)
                .WithMany(p => p.FinPagarParcelas)
                .HasForeignKey(d => d.IdContaCaixaCorrente)
                .HasConstraintName("FK_FIN_PAGAR_PARCELA_42F62003");

            // The same pattern links each parcel to its invoice through IdPagarFatura, with the
            // given constraint name used in DDL.
            builder.HasOne(d => d.IdPagarFaturaNavigation)
                .WithMany(p => p.FinPagarParcelas)
                .HasForeignKey(d => d.IdPagarFatura)
                .HasConstraintName("FK_FIN_PAGAR_PARCELA_4C97E847");
        }
    }
}
#pragma warning restore

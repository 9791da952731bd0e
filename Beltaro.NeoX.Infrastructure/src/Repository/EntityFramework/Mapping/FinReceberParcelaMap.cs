/*
 * Maps the FinReceberParcela entity onto the FIN_RECEBER_PARCELA table in the LX_FIN schema with
 * Entity Framework Core's fluent configuration API. Configure runs while the model is built. It
 * sets the primary key, five single-column named indexes, and the column names and SQL types of
 * the listed properties. It also sets two named foreign-key relationships. EF generates its
 * queries and migrations from these names and types, so renaming a column, index or constraint
 * here changes what those expect to find in the database.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    /// <summary>
    /// The configuration takes effect only when a DbContext applies it, for example through
    /// ApplyConfiguration in OnModelCreating.
    /// </summary>
    public class FinReceberParcelaMap : IEntityTypeConfiguration<FinReceberParcela>
    {
        public void Configure(EntityTypeBuilder<FinReceberParcela> builder)
        {
            // Makes IdReceberParcela the only key column and names the primary-key constraint
            // explicitly, so migrations emit XPK_FIN_RECEBER_PARCELA instead of EF's default PK_
            // name.
            builder.HasKey(e => e.IdReceberParcela)
                    .HasName("XPK_FIN_RECEBER_PARCELA");

            // The schema is passed explicitly; without it the table would fall into the context's
            // default schema.
            builder.ToTable("FIN_RECEBER_PARCELA", "LX_FIN");

            // Each index gets an explicit name, so EF does not derive an IX_ name from the table
            // and column.
            builder.HasIndex(e => e.IdContaCaixaCorrente, "IX_ID_CONTA_CAIXA_CORRENTE");

            builder.HasIndex(e => e.IdOperacaoFinalidadeReceber, "IX_ID_OPERACAO_FINALIDADE_RECEBER");

            builder.HasIndex(e => e.IdReceberFatura, "IX_ID_RECEBER_FATURA");

            // HasFillFactor comes from the SQL Server provider. At 95, each leaf page of this
            // index is left about 5 percent free, which reduces page splits when due dates arrive
            // out of order.
            builder.HasIndex(e => e.Vencimento, "XIE1_FIN_RECEBER_FATURA")
                    .HasFillFactor(95);

            builder.HasIndex(e => e.VencimentoReal, "XIE2_FIN_RECEBER_FATURA");

            // No column type is given for this or the other plain properties, so the provider
            // picks one from each property's CLR type.
            builder.Property(e => e.IdReceberParcela).HasColumnName("ID_RECEBER_PARCELA");

            // numeric(12, 6) holds 12 digits, 6 of them after the point, so the largest value is
            // 999999.999999. An integer part longer than six digits cannot be stored.
            builder.Property(e => e.CambioNegociado)
                    .HasColumnType("numeric(12, 6)")
                    .HasColumnName("CAMBIO_NEGOCIADO");

            // The date type keeps no time of day, so any time part of the CLR value is lost on
            // save; the datetime columns below keep it.
            builder.Property(e => e.DataAgendamento)
                    .HasColumnType("date")
                    .HasColumnName("DATA_AGENDAMENTO");

            builder.Property(e => e.DataDescontoVencimento)
                    .HasColumnType("datetime")
                    .HasColumnName("DATA_DESCONTO_VENCIMENTO");

            builder.Property(e => e.DataInativacao)
                    .HasColumnType("datetime")
                    .HasColumnName("DATA_INATIVACAO");

            builder.Property(e => e.DiasProrrogados).HasColumnName("DIAS_PRORROGADOS");

            builder.Property(e => e.IdContaCaixaCorrente).HasColumnName("ID_CONTA_CAIXA_CORRENTE");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdOperacaoFinalidadeReceber).HasColumnName("ID_OPERACAO_FINALIDADE_RECEBER");

            builder.Property(e => e.IdReceberFatura).HasColumnName("ID_RECEBER_FATURA");

            builder.Property(e => e.Inativo).HasColumnName("INATIVO");

            builder.Property(e => e.IndicaProtesto).HasColumnName("INDICA_PROTESTO");

            // MaxLength 20 together with IsUnicode(false) yields varchar(20) on SQL Server, a
            // non-Unicode column of at most 20 characters.
            builder.Property(e => e.NossoNumero)
                    .HasMaxLength(20)
                    .IsUnicode(false)
                    .HasColumnName("NOSSO_NUMERO");

            builder.Property(e => e.NumeroBancario)
                    .HasMaxLength(20)
                    .IsUnicode(false)
                    .HasColumnName("NUMERO_BANCARIO");

            // IsRequired makes PARCELA NOT NULL, and with a length of 3 a value such as "001" fits
            // but "1000" does not.
            builder.Property(e => e.Parcela)
                    .IsRequired()
                    .HasMaxLength(3)
                    .IsUnicode(false)
                    .HasColumnName("PARCELA");

            // numeric(13, 10) leaves only 3 integer digits, so the range tops out at
            // 999.9999999999, with ten decimal places.
            builder.Property(e => e.PorcDescontoVencimento)
                    .HasColumnType("numeric(13, 10)")
                    .HasColumnName("PORC_DESCONTO_VENCIMENTO");

            builder.Property(e => e.SeuNumero)
                    .HasMaxLength(20)
                    .IsUnicode(false)
                    .HasColumnName("SEU_NUMERO");

            // All totals and values from here on share numeric(14, 2): twelve integer digits and
            // two decimals, for a maximum of 999999999999.99. Each Padrao column repeats the
            // precision of its partner.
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

            // Vencimento and VencimentoReal are date-only columns, and each has its own index
            // declared above.
            builder.Property(e => e.Vencimento)
                    .HasColumnType("date")
                    .HasColumnName("VENCIMENTO");

            builder.Property(e => e.VencimentoReal)
                    .HasColumnType("date")
                    .HasColumnName("VENCIMENTO_REAL");

            // Links each row to the entity behind IdContaCaixaCorrenteNavigation, and WithMany
            // exposes the reverse collection FinReceberParcelas there. IsRequired is not called,
            // so whether the link is optional follows from the nullability of the key property.
            builder.HasOne(d => d.IdContaCaixaCorrenteNavigation)
                    .WithMany(p => p.FinReceberParcelas)
                    .HasForeignKey(d => d.IdContaCaixaCorrente)
                    .HasConstraintName("FK_FIN_RECEBER_PARCEL_F20C980C");

            // Ties the row to the entity reached through IdReceberFaturaNavigation by
            // IdReceberFatura, which is also indexed above. The constraint name is fixed, so
            // migrations refer to FK_FIN_RECEBER_PARCEL_44EE9588.
            builder.HasOne(d => d.IdReceberFaturaNavigation)
                    .WithMany(p => p.FinReceberParcelas)
                    .HasForeignKey(d => d.IdReceberFatura)
                    .HasConstraintName("FK_FIN_RECEBER_PARCEL_44EE9588");
        }
    }
}

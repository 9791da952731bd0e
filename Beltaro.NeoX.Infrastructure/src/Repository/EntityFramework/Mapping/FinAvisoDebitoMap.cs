/*
 * Maps the FinAvisoDebito entity onto table FIN_AVISO_DEBITO in schema LX_FIN for Entity Framework
 * Core. EF Core calls Configure while it builds the model, and every later query and save uses the
 * column names, SQL types, defaults and indexes set here. Configure sets the key and indexes
 * first, then each property's column, then the two relationships to the account rows referenced by
 * IdContaCaixaCorrente and IdContaReceita. Only those two foreign keys are mapped as relationships
 * here; the other Id columns are plain indexed values.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinAvisoDebitoMap
        : IEntityTypeConfiguration<FinAvisoDebito>
    {
        public void Configure(EntityTypeBuilder<FinAvisoDebito> builder)
        {
            // The key constraint is given the fixed name XPK_FIN_AVISO_DEBITO, so the model does
            // not fall back to EF's generated PK_ name.
            builder.HasKey(e => e.IdAvisoDebito)
                .HasName("XPK_FIN_AVISO_DEBITO");

            builder.ToTable("FIN_AVISO_DEBITO", "LX_FIN");

            // Each index below takes its name from the second argument. They let filters and joins
            // on these columns, such as every notice for one IdContaCaixaCorrente, be answered
            // without scanning the table.
            builder.HasIndex(e => e.IdContaCaixaCorrente, "IX_ID_CONTA_CAIXA_CORRENTE");

            builder.HasIndex(e => e.IdContaReceita, "IX_ID_CONTA_RECEITA");

            builder.HasIndex(e => e.IdDocumentoTipo, "IX_ID_DOCUMENTO_TIPO");

            builder.HasIndex(e => e.IdDocMovResumo, "IX_ID_DOC_MOV_RESUMO");

            builder.HasIndex(e => e.IdDocMovResumoCancelamento, "IX_ID_DOC_MOV_RESUMO_CANCELAMENTO");

            builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

            builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA");

            builder.HasIndex(e => e.IdMatrizContabilPfj, "IX_ID_MATRIZ_CONTABIL_PFJ");

            builder.HasIndex(e => e.IdMoedaIndicador, "IX_ID_MOEDA_INDICADOR");

            builder.HasIndex(e => e.IdOperacaoFinalidadeReceber, "IX_ID_OPERACAO_FINALIDADE_RECEBER");

            builder.HasIndex(e => e.IdPfj, "IX_ID_PFJ");

            builder.HasIndex(e => e.IdPfjSacado, "IX_ID_PFJ_SACADO");

            builder.HasIndex(e => e.LxIdTipoPgto, "IX_LX_ID_TIPO_PGTO");

            // A notice number is unique only within one IdBeltaro and branch pair, so the same
            // NrAvisoDebito can appear under another branch; inserting a duplicate of all three
            // fails on save.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdFilialPfj, e.NrAvisoDebito }, "XAK1FIN_AVISO_DEBITO")
                .IsUnique();

            // The two due dates are indexed separately, so a search on either one alone, for
            // example notices whose VencimentoReal falls within a month, can use its own index.
            builder.HasIndex(e => e.Vencimento, "XIE1FIN_AVISO_DEBITO");

            builder.HasIndex(e => e.VencimentoReal, "XIE2FIN_AVISO_DEBITO");

            builder.HasIndex(e => e.IdPfj, "XIE3FIN_AVISO_DEBITO");

            builder.Property(e => e.IdAvisoDebito).HasColumnName("ID_AVISO_DEBITO");

            // numeric(12, 6) holds six digits before the point and six after, so 123456.123456 is
            // the largest value. HasDefaultValueSql means EF leaves the column out of an insert
            // when the property holds its CLR default, and the database stores 1. If the property
            // is a non-nullable decimal, an explicit 0 is also that default and becomes 1.
            builder.Property(e => e.CambioEmissao)
                .HasColumnType("numeric(12, 6)")
                .HasDefaultValueSql("((1))")
                .HasColumnName("CAMBIO_EMISSAO");

            // CambioNegociado has the same precision as CambioEmissao but no database default, so
            // an unset value is saved as given.
            builder.Property(e => e.CambioNegociado)
                .HasColumnType("numeric(12, 6)")
                .HasColumnName("CAMBIO_NEGOCIADO");

            // A date column keeps no time of day: 14:30 on a scheduling date is lost on save.
            // DataReferencia below is datetime and keeps the time.
            builder.Property(e => e.DataAgendamento)
                .HasColumnType("date")
                .HasColumnName("DATA_AGENDAMENTO");

            builder.Property(e => e.DataReferencia)
                .HasColumnType("datetime")
                .HasColumnName("DATA_REFERENCIA");

            // IsUnicode(false) maps the text to a non-Unicode column of at most 90 characters, so
            // characters outside the database code page may not survive a round trip.
            builder.Property(e => e.DescAvisoDebito)
                .HasMaxLength(90)
                .IsUnicode(false)
                .HasColumnName("DESC_AVISO_DEBITO");

            builder.Property(e => e.DescricaoOperacao)
                .HasMaxLength(600)
                .IsUnicode(false)
                .HasColumnName("DESCRICAO_OPERACAO");

            builder.Property(e => e.Emissao)
                .HasColumnType("date")
                .HasColumnName("EMISSAO");

            builder.Property(e => e.ExIdDocumentoLojaOrigem).HasColumnName("EX_ID_DOCUMENTO_LOJA_ORIGEM");

            builder.Property(e => e.IdContaCaixaCorrente).HasColumnName("ID_CONTA_CAIXA_CORRENTE");

            builder.Property(e => e.IdContaReceita).HasColumnName("ID_CONTA_RECEITA");

            builder.Property(e => e.IdDocMovResumo).HasColumnName("ID_DOC_MOV_RESUMO");

            builder.Property(e => e.IdDocMovResumoCancelamento).HasColumnName("ID_DOC_MOV_RESUMO_CANCELAMENTO");

            builder.Property(e => e.IdDocumentoTipo).HasColumnName("ID_DOCUMENTO_TIPO");

            builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");

            builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdMatrizContabilPfj).HasColumnName("ID_MATRIZ_CONTABIL_PFJ");

            builder.Property(e => e.IdMoedaIndicador).HasColumnName("ID_MOEDA_INDICADOR");

            builder.Property(e => e.IdOperacaoFinalidadeReceber).HasColumnName("ID_OPERACAO_FINALIDADE_RECEBER");

            builder.Property(e => e.IdPfj).HasColumnName("ID_PFJ");

            builder.Property(e => e.IdPfjSacado).HasColumnName("ID_PFJ_SACADO");

            builder.Property(e => e.IndicaAgendaPagamento).HasColumnName("INDICA_AGENDA_PAGAMENTO");

            builder.Property(e => e.IndicaCancelado).HasColumnName("INDICA_CANCELADO");

            builder.Property(e => e.IndicaSacado).HasColumnName("INDICA_SACADO");

            builder.Property(e => e.LxIdTipoPgto).HasColumnName("LX_ID_TIPO_PGTO");

            // The same default rule as CambioEmissao applies: an insert that leaves
            // LxTipoIntegracao at its CLR default gets 1 from the database.
            builder.Property(e => e.LxTipoIntegracao)
                .HasDefaultValueSql("((1))")
                .HasColumnName("LX_TIPO_INTEGRACAO");

            // As the only required text column and part of the unique notice-number index,
            // NrAvisoDebito must be set before saving and can hold at most 40 characters.
            builder.Property(e => e.NrAvisoDebito)
                .IsRequired()
                .HasMaxLength(40)
                .IsUnicode(false)
                .HasColumnName("NR_AVISO_DEBITO");

            builder.Property(e => e.NumeroAtendimento)
                .HasMaxLength(12)
                .IsUnicode(false)
                .HasColumnName("NUMERO_ATENDIMENTO");

            builder.Property(e => e.Observacao)
                .HasMaxLength(600)
                .IsUnicode(false)
                .HasColumnName("OBSERVACAO");

            // The money columns use numeric(14, 2): twelve digits before the point and two after.
            // A value such as 10.125 cannot be kept exactly at that scale.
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

            builder.Property(e => e.Vencimento)
                .HasColumnType("date")
                .HasColumnName("VENCIMENTO");

            builder.Property(e => e.VencimentoReal)
                .HasColumnType("date")
                .HasColumnName("VENCIMENTO_REAL");

            // Each FK points at the same kind of account row but has its own collection on that
            // row, which lets EF keep the cash-account and revenue-account relationships apart. No
            // delete behavior is set, so EF's convention for the key's nullability applies.
            builder.HasOne(d => d.IdContaCaixaCorrenteNavigation)
                .WithMany(p => p.FinAvisoDebitoIdContaCaixaCorrenteNavigations)
                .HasForeignKey(d => d.IdContaCaixaCorrente)
                .HasConstraintName("FK_FIN_AVISO_DEBITO_76CC4110");

            builder.HasOne(d => d.IdContaReceitaNavigation)
                .WithMany(p => p.FinAvisoDebitoIdContaReceitaNavigations)
                .HasForeignKey(d => d.IdContaReceita)
                .HasConstraintName("FK_FIN_AVISO_DEBITO_79AE8610");
        }
    }
}

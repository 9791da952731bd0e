/*
 * Maps the FinAvisoCredito entity onto table LX_FIN.FIN_AVISO_CREDITO for Entity Framework Core,
 * setting its key, indexes, column names, SQL types, lengths, defaults and two foreign keys. When
 * registered with a model builder, Configure runs once while the model is built, before queries or
 * migrations use it. EF Core generates SQL and migrations from these settings, so they have to
 * agree with the real table.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinAvisoCreditoMap : IEntityTypeConfiguration<FinAvisoCredito>
    {
        public void Configure(EntityTypeBuilder<FinAvisoCredito> builder)
        {
            // The constraint name matters only to migrations and scaffolding; queries and tracking
            // identify a row by IdAvisoCredito alone.
            builder.HasKey(e => e.IdAvisoCredito)
                .HasName("XPK_FIN_AVISO_CREDITO");

            // The schema is given explicitly, so the table is not resolved against the
            // connection's default schema.
            builder.ToTable("FIN_AVISO_CREDITO", "LX_FIN");

            // Each single-column index carries a fixed name, so a migration creates or compares it
            // under that name instead of one EF Core would generate.
            builder.HasIndex(e => e.IdContaDespesa, "IX_ID_CONTA_DESPESA");

            builder.HasIndex(e => e.IdContaFinanceira, "IX_ID_CONTA_FINANCEIRA");

            builder.HasIndex(e => e.IdDocumentoTipo, "IX_ID_DOCUMENTO_TIPO");

            builder.HasIndex(e => e.IdDocMovResumo, "IX_ID_DOC_MOV_RESUMO");

            builder.HasIndex(e => e.IdDocMovResumoCancelamento, "IX_ID_DOC_MOV_RESUMO_CANCELAMENTO");

            builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

            builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA");

            builder.HasIndex(e => e.IdMatrizContabilPfj, "IX_ID_MATRIZ_CONTABIL_PFJ");

            builder.HasIndex(e => e.IdMoedaIndicador, "IX_ID_MOEDA_INDICADOR");

            builder.HasIndex(e => e.IdOperacaoFinalidadePagar, "IX_ID_OPERACAO_FINALIDADE_PAGAR");

            builder.HasIndex(e => e.IdPfj, "IX_ID_PFJ");

            builder.HasIndex(e => e.IdPfjSacado, "IX_ID_PFJ_SACADO");

            builder.HasIndex(e => e.LxIdTipoPgto, "IX_LX_ID_TIPO_PGTO");

            // Unique across all three columns: one NrAvisoCredito may repeat under another
            // IdBeltaro or IdFilialPfj, but a second row matching on all three is rejected by the
            // database, which SaveChanges reports as a DbUpdateException.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdFilialPfj, e.NrAvisoCredito }, "XAK1FIN_AVISO_CREDITO")
                .IsUnique();

            builder.HasIndex(e => e.Vencimento, "XIE1FIN_AVISO_CREDITO");

            builder.HasIndex(e => e.VencimentoReal, "XIE2FIN_AVISO_CREDITO");

            builder.HasIndex(e => e.IdPfj, "XIE3FIN_AVISO_CREDITO");

            builder.HasIndex(e => e.NrAvisoCredito, "XIE4FIN_AVISO_CREDITO");

            builder.HasIndex(e => e.ValorEmAberto, "XIE5FIN_AVISO_CREDITO");

            builder.Property(e => e.IdAvisoCredito).HasColumnName("ID_AVISO_CREDITO");

            // With a store default, EF Core leaves the column out of the INSERT when the property
            // still holds its CLR default (null or 0), so an unset rate is saved as 1. numeric(12,
            // 6) keeps 6 digits on each side of the point, at most 999999.999999.
            builder.Property(e => e.CambioEmissao)
                .HasColumnName("CAMBIO_EMISSAO")
                .HasDefaultValueSql("((1))")
                .HasColumnType("numeric(12, 6)");

            builder.Property(e => e.CambioNegociado)
                .HasColumnName("CAMBIO_NEGOCIADO")
                .HasColumnType("numeric(12, 6)");

            builder.Property(e => e.DataAgendamento)
                .HasColumnName("DATA_AGENDAMENTO")
                .HasColumnType("date");

            // Unlike the date columns in this map, datetime keeps the time of day.
            builder.Property(e => e.DataReferencia)
                .HasColumnName("DATA_REFERENCIA")
                .HasColumnType("datetime");

            // IsUnicode(false) makes this a non-Unicode string column, and HasMaxLength caps it at
            // 90 characters.
            builder.Property(e => e.DescAvisoCredito)
                .HasColumnName("DESC_AVISO_CREDITO")
                .HasMaxLength(90)
                .IsUnicode(false);

            builder.Property(e => e.DescricaoOperacao)
                .HasColumnName("DESCRICAO_OPERACAO")
                .HasMaxLength(600)
                .IsUnicode(false);

            builder.Property(e => e.Emissao)
                .HasColumnName("EMISSAO")
                .HasColumnType("date");

            builder.Property(e => e.ExIdDocumentoLojaOrigem).HasColumnName("EX_ID_DOCUMENTO_LOJA_ORIGEM");

            builder.Property(e => e.IdContaDespesa).HasColumnName("ID_CONTA_DESPESA");

            builder.Property(e => e.IdContaFinanceira).HasColumnName("ID_CONTA_FINANCEIRA");

            builder.Property(e => e.IdDocMovResumo).HasColumnName("ID_DOC_MOV_RESUMO");

            builder.Property(e => e.IdDocMovResumoCancelamento).HasColumnName("ID_DOC_MOV_RESUMO_CANCELAMENTO");

            builder.Property(e => e.IdDocumentoTipo).HasColumnName("ID_DOCUMENTO_TIPO");

            builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");

            builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdMatrizContabilPfj).HasColumnName("ID_MATRIZ_CONTABIL_PFJ");

            builder.Property(e => e.IdMoedaIndicador).HasColumnName("ID_MOEDA_INDICADOR");

            builder.Property(e => e.IdOperacaoFinalidadePagar).HasColumnName("ID_OPERACAO_FINALIDADE_PAGAR");

            builder.Property(e => e.IdPfj).HasColumnName("ID_PFJ");

            builder.Property(e => e.IdPfjSacado).HasColumnName("ID_PFJ_SACADO");

            builder.Property(e => e.IndicaAgendaPagamento).HasColumnName("INDICA_AGENDA_PAGAMENTO");

            builder.Property(e => e.IndicaCancelado).HasColumnName("INDICA_CANCELADO");

            builder.Property(e => e.IndicaSacado).HasColumnName("INDICA_SACADO");

            builder.Property(e => e.LxIdTipoPgto).HasColumnName("LX_ID_TIPO_PGTO");

            // Same store-default rule as CambioEmissao: if the property holds its CLR default at
            // insert time, the column becomes 1.
            builder.Property(e => e.LxTipoIntegracao)
                .HasColumnName("LX_TIPO_INTEGRACAO")
                .HasDefaultValueSql("((1))");

            // This is the only string here marked IsRequired, so its column is NOT NULL. It is
            // also the third column of the unique XAK1 index.
            builder.Property(e => e.NrAvisoCredito)
                .IsRequired()
                .HasColumnName("NR_AVISO_CREDITO")
                .HasMaxLength(40)
                .IsUnicode(false);

            // Allows 12 characters; the FIN_AVISO_CREDITO_MOV mapping gives its column of the same
            // name 20.
            builder.Property(e => e.NumeroAtendimento)
                .HasColumnName("NUMERO_ATENDIMENTO")
                .HasMaxLength(12)
                .IsUnicode(false);

            builder.Property(e => e.Observacao)
                .HasColumnName("OBSERVACAO")
                .HasMaxLength(600)
                .IsUnicode(false);

            // numeric(14, 2) holds 12 digits before the point and 2 after, so the largest value is
            // 999999999999.99. The other money columns below use the same type.
            builder.Property(e => e.TotalValorMov)
                .HasColumnName("TOTAL_VALOR_MOV")
                .HasColumnType("numeric(14, 2)");

            builder.Property(e => e.TotalValorMovPadrao)
                .HasColumnName("TOTAL_VALOR_MOV_PADRAO")
                .HasColumnType("numeric(14, 2)");

            builder.Property(e => e.ValorEmAberto)
                .HasColumnName("VALOR_EM_ABERTO")
                .HasColumnType("numeric(14, 2)");

            builder.Property(e => e.ValorOriginal)
                .HasColumnName("VALOR_ORIGINAL")
                .HasColumnType("numeric(14, 2)");

            builder.Property(e => e.ValorOriginalPadrao)
                .HasColumnName("VALOR_ORIGINAL_PADRAO")
                .HasColumnType("numeric(14, 2)");

            builder.Property(e => e.Vencimento)
                .HasColumnName("VENCIMENTO")
                .HasColumnType("date");

            builder.Property(e => e.VencimentoReal)
                .HasColumnName("VENCIMENTO_REAL")
                .HasColumnType("date");

            // Each foreign key pairs with its own inverse collection property, so EF Core models
            // two separate relationships instead of merging them. No OnDelete is set, so EF Core's
            // default delete behaviour for each relationship applies.
            builder.HasOne(d => d.IdContaDespesaNavigation)
                .WithMany(p => p.FinAvisoCreditoIdContaDespesaNavigations)
                .HasForeignKey(d => d.IdContaDespesa)
                .HasConstraintName("FK_FIN_AVISO_CREDITO_2BA9DD42");

            builder.HasOne(d => d.IdContaFinanceiraNavigation)
                .WithMany(p => p.FinAvisoCreditoIdContaFinanceiraNavigations)
                .HasForeignKey(d => d.IdContaFinanceira)
                .HasConstraintName("FK_FIN_AVISO_CREDITO_7A7A52A6");
        }
    }
}

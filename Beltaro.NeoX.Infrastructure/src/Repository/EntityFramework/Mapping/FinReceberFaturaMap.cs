/*
 * Maps the FinReceberFatura entity onto table LX_FIN.FIN_RECEBER_FATURA for Entity Framework Core.
 * It gives every column, key, index and foreign-key constraint an explicit name, so the model uses
 * these database names instead of EF Core's naming conventions. EF Core runs Configure while it
 * builds the model, not on each query. The FinReceberFaturaRateio rows that point back to this
 * entity are mapped from their own side, in FinReceberFaturaRateioMap.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinReceberFaturaMap : IEntityTypeConfiguration<FinReceberFatura>
{
    public void Configure(EntityTypeBuilder<FinReceberFatura> builder)
    {
        // The primary key constraint is named XPK_FIN_RECEBER_FATURA.
        // FinReceberFaturaRateio.IdReceberFatura refers to this key.
        builder.HasKey(e => e.IdReceberFatura).HasName("XPK_FIN_RECEBER_FATURA");

        builder.ToTable("FIN_RECEBER_FATURA", "LX_FIN");

        // Each foreign-key or lookup id gets its own single-column index with a fixed name.
        // Changing a name here changes the index name that migrations expect to find in the
        // database.
        builder.HasIndex(e => e.IdContaCaixaCorrente, "IX_ID_CONTA_CAIXA_CORRENTE");

        builder.HasIndex(e => e.IdContaReceita, "IX_ID_CONTA_RECEITA");

        builder.HasIndex(e => e.IdContratoCredito, "IX_ID_CONTRATO_CREDITO");

        builder.HasIndex(e => e.IdContratoCreditoMov, "IX_ID_CONTRATO_CREDITO_MOV");

        builder.HasIndex(e => e.IdDocumentoTipo, "IX_ID_DOCUMENTO_TIPO");

        builder.HasIndex(e => e.IdDocMovResumo, "IX_ID_DOC_MOV_RESUMO");

        builder.HasIndex(e => e.IdDocMovResumoCancelamento, "IX_ID_DOC_MOV_RESUMO_CANCELAMENTO");

        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

        builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA");

        builder.HasIndex(e => e.IdMatrizContabilPfj, "IX_ID_MATRIZ_CONTABIL_PFJ");

        builder.HasIndex(e => e.IdMoedaIndicador, "IX_ID_MOEDA_INDICADOR");

        builder.HasIndex(e => e.IdOperacaoFinalidadeReceber, "IX_ID_OPERACAO_FINALIDADE_RECEBER");

        builder.HasIndex(e => e.IdPfj, "IX_ID_PFJ");

        builder.HasIndex(e => e.LxIdTipoPgto, "IX_LX_ID_TIPO_PGTO");

        // This is the business key. SQL Server rejects a second row with the same IdBeltaro,
        // IdFilialPfj, Fatura, Serie and Documento, and SaveChanges reports it as a
        // DbUpdateException. A fill factor of 80 leaves about a fifth of each index page free for
        // later inserts.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdFilialPfj, e.Fatura, e.Serie, e.Documento }, "XAK1_FIN_RECEBER_FATURA")
            .IsUnique()
            .HasFillFactor(80);

        builder.Property(e => e.IdReceberFatura).HasColumnName("ID_RECEBER_FATURA");
        // numeric(12, 6) keeps six decimals and six integer digits, so the largest value is
        // 999999.999999. EF Core leaves the column out of an INSERT when the property holds its
        // CLR default, and the database then fills in 1. An explicit 0 or null is therefore stored
        // as 1.
        builder.Property(e => e.CambioEmissao)
            .HasDefaultValueSql("((1))")
            .HasColumnType("numeric(12, 6)")
            .HasColumnName("CAMBIO_EMISSAO");
        builder.Property(e => e.DataReferencia)
            .HasColumnType("datetime")
            .HasColumnName("DATA_REFERENCIA");
        // IsUnicode(false) makes the column varchar(600), not nvarchar.
        builder.Property(e => e.DescricaoOperacao)
            .HasMaxLength(600)
            .IsUnicode(false)
            .HasColumnName("DESCRICAO_OPERACAO");
        builder.Property(e => e.Documento)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("DOCUMENTO");
        // The date type drops the time of day, unlike the datetime type used for DataReferencia.
        builder.Property(e => e.Emissao)
            .HasColumnType("date")
            .HasColumnName("EMISSAO");
        builder.Property(e => e.ExIdDocumentoLojaOrigem).HasColumnName("EX_ID_DOCUMENTO_LOJA_ORIGEM");
        builder.Property(e => e.Fatura)
            .HasMaxLength(36)
            .IsUnicode(false)
            .HasColumnName("FATURA");
        builder.Property(e => e.IdContaCaixaCorrente).HasColumnName("ID_CONTA_CAIXA_CORRENTE");
        builder.Property(e => e.IdContaReceita).HasColumnName("ID_CONTA_RECEITA");
        builder.Property(e => e.IdContratoCredito).HasColumnName("ID_CONTRATO_CREDITO");
        builder.Property(e => e.IdContratoCreditoMov).HasColumnName("ID_CONTRATO_CREDITO_MOV");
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
        builder.Property(e => e.IndicaAgendaPagamento).HasColumnName("INDICA_AGENDA_PAGAMENTO");
        builder.Property(e => e.IndicaCancelado).HasColumnName("INDICA_CANCELADO");
        builder.Property(e => e.LxIdTipoPgto).HasColumnName("LX_ID_TIPO_PGTO");
        // The default-of-1 rule described for CambioEmissao also applies to LxTipoDoc,
        // LxTipoIntegracao and QtdeParcelas.
        builder.Property(e => e.LxTipoDoc)
            .HasDefaultValueSql("((1))")
            .HasColumnName("LX_TIPO_DOC");
        builder.Property(e => e.LxTipoIntegracao)
            .HasDefaultValueSql("((1))")
            .HasColumnName("LX_TIPO_INTEGRACAO");
        builder.Property(e => e.NumeroAtendimento)
            .HasMaxLength(12)
            .IsUnicode(false)
            .HasColumnName("NUMERO_ATENDIMENTO");
        builder.Property(e => e.Observacao)
            .HasMaxLength(600)
            .IsUnicode(false)
            .HasColumnName("OBSERVACAO");
        builder.Property(e => e.QtdeParcelas)
            .HasDefaultValueSql("((1))")
            .HasColumnName("QTDE_PARCELAS");
        // Serie is varchar(3) and is part of the unique key. EF Core does not check the length
        // itself, so a longer value fails when the database receives it.
        builder.Property(e => e.Serie)
            .HasMaxLength(3)
            .IsUnicode(false)
            .HasColumnName("SERIE");
        // numeric(10, 6) keeps four integer digits, so TaxaJuros and TaxaMulta go up to
        // 9999.999999.
        builder.Property(e => e.TaxaJuros)
            .HasColumnType("numeric(10, 6)")
            .HasColumnName("TAXA_JUROS");
        builder.Property(e => e.TaxaMulta)
            .HasColumnType("numeric(10, 6)")
            .HasColumnName("TAXA_MULTA");

        // Each relationship names its own collection on the principal side, so
        // IdContaCaixaCorrente and IdContaReceita remain separate relationships. No OnDelete is
        // set, so EF Core's default applies, and that default depends on whether each key is
        // nullable.
        builder.HasOne(d => d.IdContaCaixaCorrenteNavigation).WithMany(p => p.FinReceberFaturaIdContaCaixaCorrenteNavigations)
            .HasForeignKey(d => d.IdContaCaixaCorrente)
            .HasConstraintName("FK_FIN_RECEBER_FATURA_DB9383E1");

        builder.HasOne(d => d.IdContaReceitaNavigation).WithMany(p => p.FinReceberFaturaIdContaReceitaNavigations)
            .HasForeignKey(d => d.IdContaReceita)
            .HasConstraintName("FK_FIN_RECEBER_FATURA_3F732699");

        // These two relationships both use a collection called FinReceberFaturas. EF Core lets one
        // navigation back only one relationship, so the two principals must be different entity
        // types.
        builder.HasOne(d => d.IdContratoCreditoNavigation).WithMany(p => p.FinReceberFaturas)
            .HasForeignKey(d => d.IdContratoCredito)
            .HasConstraintName("FK_FIN_RECEBER_FATURA_74194D4D");

        builder.HasOne(d => d.IdContratoCreditoMovNavigation).WithMany(p => p.FinReceberFaturas)
            .HasForeignKey(d => d.IdContratoCreditoMov)
            .HasConstraintName("FK_FIN_RECEBER_FATURA_56DA7458");
    }
}

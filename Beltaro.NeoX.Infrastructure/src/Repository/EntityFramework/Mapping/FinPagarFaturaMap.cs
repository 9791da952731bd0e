/*
 * Tells Entity Framework Core how the FinPagarFatura entity is stored in the
 * LX_FIN.FIN_PAGAR_FATURA SQL Server table. Configure names the primary key and declares one index
 * for each foreign-key column, plus a six-column unique alternate key. It then maps each
 * configured property to its column with type, length and database default, and ties two account
 * columns to their related entities. Key, index and constraint names are set here rather than left
 * to EF's naming conventions, so a schema EF generates carries these exact names.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinPagarFaturaMap : IEntityTypeConfiguration<FinPagarFatura>
{
    public void Configure(EntityTypeBuilder<FinPagarFatura> builder)
    {
        // Without HasName, EF would name this key PK_FIN_PAGAR_FATURA by convention.
        builder.HasKey(e => e.IdPagarFatura).HasName("XPK_FIN_PAGAR_FATURA");

        builder.ToTable("FIN_PAGAR_FATURA", "LX_FIN");

        // SQL Server only needs index names to be unique within one table, so names such as
        // IX_ID_FILIAL_PFJ can appear on other tables too.
        builder.HasIndex(e => e.IdContaCaixaCorrente, "IX_ID_CONTA_CAIXA_CORRENTE");

        builder.HasIndex(e => e.IdContaDespesa, "IX_ID_CONTA_DESPESA");

        builder.HasIndex(e => e.IdDocumentoTipo, "IX_ID_DOCUMENTO_TIPO");

        builder.HasIndex(e => e.IdDocMovResumo, "IX_ID_DOC_MOV_RESUMO");

        builder.HasIndex(e => e.IdDocMovResumoCancelamento, "IX_ID_DOC_MOV_RESUMO_CANCELAMENTO");

        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

        builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA");

        builder.HasIndex(e => e.IdMatrizContabilPfj, "IX_ID_MATRIZ_CONTABIL_PFJ");

        builder.HasIndex(e => e.IdMoedaIndicador, "IX_ID_MOEDA_INDICADOR");

        builder.HasIndex(e => e.IdOperacaoFinalidadePagar, "IX_ID_OPERACAO_FINALIDADE_PAGAR");

        builder.HasIndex(e => e.IdPfj, "IX_ID_PFJ");

        // Alternate key. The same fatura, serie and documento may be saved only once per
        // IdBeltaro, branch (IdFilialPfj) and IdPfj. A second insert with all six values equal
        // fails in the database. Fill factor 80 leaves 20% of each index page free.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdFilialPfj, e.IdPfj, e.Fatura, e.Serie, e.Documento }, "XAK1_FIN_PAGAR_FATURA")
            .IsUnique()
            .HasFillFactor(80);

        builder.Property(e => e.IdPagarFatura).HasColumnName("ID_PAGAR_FATURA");
        // EF leaves the column out of the INSERT when the property still holds its CLR default
        // (null or zero), and only then does the SQL default apply, so a new row saved with
        // CambioEmissao unset stores 1. numeric(12, 6) keeps six decimals and six integer digits,
        // so the largest value is 999999.999999.
        builder.Property(e => e.CambioEmissao)
            .HasDefaultValueSql("((1))")
            .HasColumnType("numeric(12, 6)")
            .HasColumnName("CAMBIO_EMISSAO");
        // This is a date-only column, so an unset DataMovimento on insert is filled by the
        // database function dbo.getlocaldate and not by the application clock.
        builder.Property(e => e.DataMovimento)
            .HasDefaultValueSql("([dbo].[getlocaldate]())")
            .HasColumnType("date")
            .HasColumnName("DATA_MOVIMENTO");
        // Unlike the date columns, datetime keeps the time of day.
        builder.Property(e => e.DataReferencia)
            .HasColumnType("datetime")
            .HasColumnName("DATA_REFERENCIA");
        // IsUnicode(false) makes this varchar(600) instead of nvarchar, so characters outside the
        // database code page are not kept.
        builder.Property(e => e.DescricaoOperacao)
            .HasMaxLength(600)
            .IsUnicode(false)
            .HasColumnName("DESCRICAO_OPERACAO");
        builder.Property(e => e.Documento)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("DOCUMENTO");
        builder.Property(e => e.Emissao)
            .HasColumnType("date")
            .HasColumnName("EMISSAO");
        // Fatura, Serie and Documento belong to the unique alternate key above, so changing their
        // length or type also changes that index.
        builder.Property(e => e.Fatura)
            .HasMaxLength(15)
            .IsUnicode(false)
            .HasColumnName("FATURA");
        builder.Property(e => e.IdContaCaixaCorrente).HasColumnName("ID_CONTA_CAIXA_CORRENTE");
        builder.Property(e => e.IdContaDespesa).HasColumnName("ID_CONTA_DESPESA");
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
        builder.Property(e => e.IndicaAgendaPagamento).HasColumnName("INDICA_AGENDA_PAGAMENTO");
        builder.Property(e => e.IndicaCancelado).HasColumnName("INDICA_CANCELADO");
        // These three columns and QtdeParcelas follow the same default rule as CambioEmissao. If a
        // property is a non-nullable number, an explicit 0 on a new row is also replaced by 1,
        // because EF cannot tell it from unset.
        builder.Property(e => e.LxPgto)
            .HasDefaultValueSql("((1))")
            .HasColumnName("LX_PGTO");
        builder.Property(e => e.LxTipoDoc)
            .HasDefaultValueSql("((1))")
            .HasColumnName("LX_TIPO_DOC");
        builder.Property(e => e.LxTipoIntegracao)
            .HasDefaultValueSql("((1))")
            .HasColumnName("LX_TIPO_INTEGRACAO");
        builder.Property(e => e.Observacao)
            .HasMaxLength(600)
            .IsUnicode(false)
            .HasColumnName("OBSERVACAO");
        builder.Property(e => e.QtdeParcelas)
            .HasDefaultValueSql("((1))")
            .HasColumnName("QTDE_PARCELAS");
        builder.Property(e => e.Serie)
            .HasMaxLength(3)
            .IsUnicode(false)
            .HasColumnName("SERIE");
        // numeric(10, 6) leaves four integer digits, so TaxaJuros and TaxaMulta top out at
        // 9999.999999.
        builder.Property(e => e.TaxaJuros)
            .HasColumnType("numeric(10, 6)")
            .HasColumnName("TAXA_JUROS");
        builder.Property(e => e.TaxaMulta)
            .HasColumnType("numeric(10, 6)")
            .HasColumnName("TAXA_MULTA");

        // There are two separate relationships, one through IdContaCaixaCorrente and one through
        // IdContaDespesa. Each has its own inverse collection, which lets EF keep them apart. No
        // OnDelete is given, so EF's convention for each FK's nullability decides the delete
        // behavior.
        builder.HasOne(d => d.IdContaCaixaCorrenteNavigation).WithMany(p => p.FinPagarFaturaIdContaCaixaCorrenteNavigations)
            .HasForeignKey(d => d.IdContaCaixaCorrente)
            .HasConstraintName("FK_FIN_PAGAR_FATURA_F258C94F");

        builder.HasOne(d => d.IdContaDespesaNavigation).WithMany(p => p.FinPagarFaturaIdContaDespesaNavigations)
            .HasForeignKey(d => d.IdContaDespesa)
            .HasConstraintName("FK_FIN_PAGAR_FATURA_2F61679B");
    }
}

/*
 * Maps the FinPagarDoc entity onto the FIN_PAGAR_DOC table in the LX_FIN schema. It sets the key,
 * the secondary and unique indexes, each column's name and SQL Server type, and the relationships
 * to three principals. EF Core calls Configure once while it builds the model, and the class keeps
 * no state. Its settings shape the SQL that EF generates, the schema that migrations create, and
 * how tracked entities react when a principal is deleted.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinPagarDocMap : IEntityTypeConfiguration<FinPagarDoc>
{
    public void Configure(EntityTypeBuilder<FinPagarDoc> builder)
    {
        // The constraint name only appears in the generated DDL; IdPagarDoc itself is the value EF
        // Core uses to tell tracked rows apart.
        builder.HasKey(e => e.IdPagarDoc).HasName("XPK_FIN_PAGAR_DOC");

        builder.ToTable("FIN_PAGAR_DOC", "LX_FIN");

        // Each index is named explicitly, so migrations compare the model with the database by
        // these strings, and changing one produces an index rename.
        builder.HasIndex(e => e.IdContaCorrente, "IX_ID_CONTA_CORRENTE");

        builder.HasIndex(e => e.IdContaDespesaTarifa, "IX_ID_CONTA_DESPESA_TARIFA");

        builder.HasIndex(e => e.IdContaFinanceira, "IX_ID_CONTA_FINANCEIRA");

        builder.HasIndex(e => e.IdDocumentoTipo, "IX_ID_DOCUMENTO_TIPO");

        builder.HasIndex(e => e.IdDocMovResumo, "IX_ID_DOC_MOV_RESUMO");

        builder.HasIndex(e => e.IdDocMovResumoCancelamento, "IX_ID_DOC_MOV_RESUMO_CANCELAMENTO");

        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

        builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA");

        builder.HasIndex(e => e.IdMatrizContabilPfj, "IX_ID_MATRIZ_CONTABIL_PFJ");

        builder.HasIndex(e => e.IdMoedaIndicador, "IX_ID_MOEDA_INDICADOR");

        builder.HasIndex(e => e.IdPfj, "IX_ID_PFJ");

        builder.HasIndex(e => e.IdPfjFavorecido, "IX_ID_PFJ_FAVORECIDO");

        // Unique per IdBeltaro, branch, bank account, document number and LxTipoPagarDoc: the same
        // NrDocumento may repeat under another account or type, but a second insert with all five
        // equal fails in SQL Server.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdFilialPfj, e.IdContaCorrente, e.NrDocumento, e.LxTipoPagarDoc }, "XAK1FIN_PAGAR_DOC").IsUnique();

        builder.HasIndex(e => e.IdPfj, "XIE1FIN_PAGAR_DOC");

        builder.HasIndex(e => e.NrDocumento, "XIE2FIN_PAGAR_DOC");

        builder.HasIndex(e => e.VencimentoReal, "XIE4FIN_PAGAR_DOC");

        builder.HasIndex(e => e.Vencimento, "XIE6FIN_PAGAR_DOC");

        builder.Property(e => e.IdPagarDoc).HasColumnName("ID_PAGAR_DOC");
        // A SQL default applies only when the INSERT leaves the column out. EF Core leaves it out
        // when the property holds its CLR default, so an unset exchange rate is stored as 1.
        // numeric(12, 6) keeps six digits on each side of the point: 5.123456 fits and 1234567
        // does not.
        builder.Property(e => e.CambioEmissao)
            .HasDefaultValueSql("((1))")
            .HasColumnType("numeric(12, 6)")
            .HasColumnName("CAMBIO_EMISSAO");
        builder.Property(e => e.CambioNegociado)
            .HasColumnType("numeric(12, 6)")
            .HasColumnName("CAMBIO_NEGOCIADO");
        builder.Property(e => e.DataDigitacaoUsuario)
            .HasColumnType("datetime")
            .HasColumnName("DATA_DIGITACAO_USUARIO");
        builder.Property(e => e.DataReferencia)
            .HasColumnType("datetime")
            .HasColumnName("DATA_REFERENCIA");
        // IsUnicode(false) with HasMaxLength makes this a varchar(600) column, which holds
        // code-page text rather than Unicode; the other string columns follow the same pattern at
        // their own lengths.
        builder.Property(e => e.DescricaoOperacao)
            .IsUnicode(false)
            .HasMaxLength(600)
            .HasColumnName("DESCRICAO_OPERACAO");
        // A date column keeps no time of day, so 15:30 on a given day reads back at midnight,
        // unlike the datetime columns above.
        builder.Property(e => e.Emissao)
            .HasColumnType("date")
            .HasColumnName("EMISSAO");
        builder.Property(e => e.Favorecido)
            .IsUnicode(false)
            .HasMaxLength(50)
            .HasColumnName("FAVORECIDO");
        builder.Property(e => e.FavorecidoAgencia)
            .IsUnicode(false)
            .HasMaxLength(10)
            .HasColumnName("FAVORECIDO_AGENCIA");
        builder.Property(e => e.FavorecidoBanco)
            .IsUnicode(false)
            .HasMaxLength(5)
            .HasColumnName("FAVORECIDO_BANCO");
        builder.Property(e => e.FavorecidoCnpjCpf)
            .IsUnicode(false)
            .HasMaxLength(14)
            .HasColumnName("FAVORECIDO_CNPJ_CPF");
        builder.Property(e => e.FavorecidoContaCorrente)
            .IsUnicode(false)
            .HasMaxLength(20)
            .HasColumnName("FAVORECIDO_CONTA_CORRENTE");
        builder.Property(e => e.IdContaCorrente).HasColumnName("ID_CONTA_CORRENTE");
        builder.Property(e => e.IdContaDespesaTarifa).HasColumnName("ID_CONTA_DESPESA_TARIFA");
        builder.Property(e => e.IdContaFinanceira).HasColumnName("ID_CONTA_FINANCEIRA");
        builder.Property(e => e.IdDocMovResumo).HasColumnName("ID_DOC_MOV_RESUMO");
        builder.Property(e => e.IdDocMovResumoCancelamento).HasColumnName("ID_DOC_MOV_RESUMO_CANCELAMENTO");
        builder.Property(e => e.IdDocumentoTipo).HasColumnName("ID_DOCUMENTO_TIPO");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdMatrizContabilPfj).HasColumnName("ID_MATRIZ_CONTABIL_PFJ");
        builder.Property(e => e.IdMoedaIndicador).HasColumnName("ID_MOEDA_INDICADOR");
        builder.Property(e => e.IdPfj).HasColumnName("ID_PFJ");
        builder.Property(e => e.IdPfjFavorecido).HasColumnName("ID_PFJ_FAVORECIDO");
        builder.Property(e => e.IndicaCancelado).HasColumnName("INDICA_CANCELADO");
        // The same default rule as CambioEmissao applies here: LxTipoIntegracao becomes 1 whenever
        // EF Core leaves it out of the insert.
        builder.Property(e => e.LxTipoIntegracao)
            .HasDefaultValueSql("((1))")
            .HasColumnName("LX_TIPO_INTEGRACAO");
        builder.Property(e => e.LxTipoPagarDoc).HasColumnName("LX_TIPO_PAGAR_DOC");
        builder.Property(e => e.NrDevolucoes).HasColumnName("NR_DEVOLUCOES");
        // IsRequired makes NR_DOCUMENTO a NOT NULL varchar(10). It is also one of the five columns
        // of XAK1FIN_PAGAR_DOC, so it must be set before saving.
        builder.Property(e => e.NrDocumento)
            .IsRequired()
            .IsUnicode(false)
            .HasMaxLength(10)
            .HasColumnName("NR_DOCUMENTO");
        builder.Property(e => e.Observacao)
            .IsUnicode(false)
            .HasMaxLength(600)
            .HasColumnName("OBSERVACAO");
        // numeric(14, 2) allows twelve integer digits and two decimals, up to 999999999999.99; the
        // five money columns after this one use the same type.
        builder.Property(e => e.TotalValorMov)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("TOTAL_VALOR_MOV");
        builder.Property(e => e.TotalValorMovPadrao)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("TOTAL_VALOR_MOV_PADRAO");
        builder.Property(e => e.ValorDespesaTarifa)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_DESPESA_TARIFA");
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

        // Only these three foreign keys are mapped as relationships in this method; the other Id
        // columns are plain indexed properties here. Under ClientSetNull, deleting a tracked
        // IdContaCorrente principal makes EF Core set IdContaCorrente to null on the tracked
        // documents, while the database constraint itself takes no action.
        builder.HasOne(d => d.IdContaCorrenteNavigation).WithMany(p => p.FinPagarDocs)
            .HasForeignKey(d => d.IdContaCorrente)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_PAGAR_DOC_B3D0FCE1");

        // With no OnDelete call, these two relationships use EF Core's default, which depends on
        // whether the foreign key property is nullable. Naming each inverse collection ties each
        // key to its own collection, so the two relationships are not merged by convention.
        builder.HasOne(d => d.IdContaDespesaTarifaNavigation).WithMany(p => p.FinPagarDocIdContaDespesaTarifaNavigations)
            .HasForeignKey(d => d.IdContaDespesaTarifa)
            .HasConstraintName("FK_FIN_PAGAR_DOC_0F6CE5D5");

        builder.HasOne(d => d.IdContaFinanceiraNavigation).WithMany(p => p.FinPagarDocIdContaFinanceiraNavigations)
            .HasForeignKey(d => d.IdContaFinanceira)
            .HasConstraintName("FK_FIN_PAGAR_DOC_EB9051A9");
    }
}

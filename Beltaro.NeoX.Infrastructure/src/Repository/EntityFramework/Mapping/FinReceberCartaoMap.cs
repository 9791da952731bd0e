/*
 * Configures the EF Core model for FinReceberCartao on table LX_FIN.FIN_RECEBER_CARTAO. Configure
 * first declares the named primary key and a set of single-column indexes. It then maps each
 * property to its column, with SQL types, lengths and database defaults. Finally it wires four
 * foreign keys to principal entities, each paired with its own inverse collection. Key, index and
 * constraint names must match the existing database objects, since EF uses them when generating
 * schema.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinReceberCartaoMap : IEntityTypeConfiguration<FinReceberCartao>
    {
        public void Configure(EntityTypeBuilder<FinReceberCartao> builder)
        {
            // HasName only sets the constraint name; the key column itself is ID_RECEBER_CARTAO,
            // mapped further down.
            builder.HasKey(e => e.IdReceberCartao)
                .HasName("XPK_FIN_RECEBER_CARTAO");

            builder.ToTable("FIN_RECEBER_CARTAO", "LX_FIN");

            builder.HasIndex(e => e.IdAdmCartao, "IX_ID_ADM_CARTAO");

            builder.HasIndex(e => e.IdContaCorrenteReceber, "IX_ID_CONTA_CORRENTE_RECEBER");

            builder.HasIndex(e => e.IdContaDespesaTaxaAdministracao, "IX_ID_CONTA_DESPESA_TAXA_ADMINISTRACAO");

            builder.HasIndex(e => e.IdContaReceita, "IX_ID_CONTA_RECEITA");

            builder.HasIndex(e => e.IdDocumentoTipo, "IX_ID_DOCUMENTO_TIPO");

            // Among the indexes here, only this one gets a fill factor: 95 leaves 5 percent of
            // each leaf page free when the index is built.
            builder.HasIndex(e => e.IdDocMovResumo, "IX_ID_DOC_MOV_RESUMO")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdDocMovResumoCancelamento, "IX_ID_DOC_MOV_RESUMO_CANCELAMENTO");

            builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

            builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA");

            builder.HasIndex(e => e.IdMatrizContabilPfj, "IX_ID_MATRIZ_CONTABIL_PFJ");

            builder.HasIndex(e => e.IdMoedaIndicador, "IX_ID_MOEDA_INDICADOR");

            builder.HasIndex(e => e.IdPfj, "IX_ID_PFJ");

            builder.HasIndex(e => e.LxIdTipoPgto, "IX_LX_ID_TIPO_PGTO");

            builder.HasIndex(e => e.IdPfj, "XIE1FIN_RECEBER_CARTAO");

            builder.HasIndex(e => e.LxCcStatusVenda, "XIE2FIN_RECEBER_CARTAO");

            builder.Property(e => e.IdReceberCartao).HasColumnName("ID_RECEBER_CARTAO");

            // With a SQL default, EF Core leaves the column out of the INSERT when the property
            // still holds its CLR default, and the database stores 1. An explicitly assigned
            // non-default value is sent as is. numeric(12, 6) keeps six integer and six fractional
            // digits, e.g. 123456.123456.
            builder.Property(e => e.CambioEmissao)
                .HasDefaultValueSql("((1))")
                .HasColumnType("numeric(12, 6)")
                .HasColumnName("CAMBIO_EMISSAO");

            builder.Property(e => e.CvCartao)
                .HasMaxLength(35)
                .IsUnicode(false)
                .HasColumnName("CV_CARTAO");

            // datetime keeps the time of day, while EMISSAO below is a date column, so any time
            // part of Emissao is not stored.
            builder.Property(e => e.DataReferencia)
                .HasColumnType("datetime")
                .HasColumnName("DATA_REFERENCIA");

            builder.Property(e => e.DescricaoOperacao)
                .HasMaxLength(600)
                .IsUnicode(false)
                .HasColumnName("DESCRICAO_OPERACAO");

            builder.Property(e => e.Emissao)
                .HasColumnType("date")
                .HasColumnName("EMISSAO");

            builder.Property(e => e.ExIdDocumentoLojaOrigem).HasColumnName("EX_ID_DOCUMENTO_LOJA_ORIGEM");

            builder.Property(e => e.Fatura)
                .HasMaxLength(36)
                .IsUnicode(false)
                .HasColumnName("FATURA");

            builder.Property(e => e.IdAdmCartao).HasColumnName("ID_ADM_CARTAO");

            builder.Property(e => e.IdContaCorrenteReceber).HasColumnName("ID_CONTA_CORRENTE_RECEBER");

            builder.Property(e => e.IdContaDespesaTaxaAdministracao).HasColumnName("ID_CONTA_DESPESA_TAXA_ADMINISTRACAO");

            builder.Property(e => e.IdContaReceita).HasColumnName("ID_CONTA_RECEITA");

            builder.Property(e => e.IdDocMovResumo).HasColumnName("ID_DOC_MOV_RESUMO");

            builder.Property(e => e.IdDocMovResumoCancelamento).HasColumnName("ID_DOC_MOV_RESUMO_CANCELAMENTO");

            builder.Property(e => e.IdDocumentoTipo).HasColumnName("ID_DOCUMENTO_TIPO");

            builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");

            builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdMatrizContabilPfj).HasColumnName("ID_MATRIZ_CONTABIL_PFJ");

            builder.Property(e => e.IdMoedaIndicador).HasColumnName("ID_MOEDA_INDICADOR");

            // IsUnicode(false) without a max length maps to varchar(max) on SQL Server, so this
            // column has no length limit in the model.
            builder.Property(e => e.IdPedidoDigital)
                .IsUnicode(false)
                .HasColumnName("ID_PEDIDO_DIGITAL");

            builder.Property(e => e.IdPfj).HasColumnName("ID_PFJ");

            builder.Property(e => e.IdTransacao)
                .IsUnicode(false)
                .HasColumnName("ID_TRANSACAO");

            builder.Property(e => e.IndicaAgendaPagamento).HasColumnName("INDICA_AGENDA_PAGAMENTO");

            builder.Property(e => e.IndicaCancelado).HasColumnName("INDICA_CANCELADO");

            builder.Property(e => e.IndicaTef).HasColumnName("INDICA_TEF");

            // Same default mechanism as CambioEmissao: an unset value is filled in by the database
            // as 1 on insert.
            builder.Property(e => e.LxCcStatusVenda)
                .HasDefaultValueSql("((1))")
                .HasColumnName("LX_CC_STATUS_VENDA");

            builder.Property(e => e.LxIdTipoPgto).HasColumnName("LX_ID_TIPO_PGTO");

            builder.Property(e => e.LxTipoIntegracao)
                .HasDefaultValueSql("((1))")
                .HasColumnName("LX_TIPO_INTEGRACAO");

            builder.Property(e => e.NrAprovacaoCartao)
                .HasMaxLength(36)
                .IsUnicode(false)
                .HasColumnName("NR_APROVACAO_CARTAO");

            builder.Property(e => e.NrCartao)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("NR_CARTAO");

            builder.Property(e => e.NumeroAtendimento)
                .HasMaxLength(12)
                .IsUnicode(false)
                .HasColumnName("NUMERO_ATENDIMENTO");

            builder.Property(e => e.Observacao)
                .HasMaxLength(600)
                .IsUnicode(false)
                .HasColumnName("OBSERVACAO");

            // IsRequired makes the column NOT NULL, so saving with a null value fails. The
            // installment count is stored as text of at most 3 characters, e.g. "12".
            builder.Property(e => e.QtdeTotalParcela)
                .IsRequired()
                .HasMaxLength(3)
                .IsUnicode(false)
                .HasColumnName("QTDE_TOTAL_PARCELA");

            builder.Property(e => e.Serie)
                .HasMaxLength(3)
                .IsUnicode(false)
                .HasColumnName("SERIE");

            // numeric(14, 2) allows twelve integer digits and two decimals, so the largest amount
            // is 999999999999.99. The other monetary columns below share this type.
            builder.Property(e => e.TaxaAdministracao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("TAXA_ADMINISTRACAO");

            builder.Property(e => e.TaxaAdministracaoPadrao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("TAXA_ADMINISTRACAO_PADRAO");

            // numeric(5, 2) allows three integer digits and two decimals, so values range up to
            // 999.99.
            builder.Property(e => e.TaxaAdministracaoPercentual)
                .HasColumnType("numeric(5, 2)")
                .HasColumnName("TAXA_ADMINISTRACAO_PERCENTUAL");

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

            // Of the four relationships, only this one sets a delete behavior explicitly. With
            // ClientSetNull, deleting the principal makes EF Core set IdAdmCartao to null on
            // tracked dependents. The database constraint is not configured to cascade.
            builder.HasOne(d => d.IdAdmCartaoNavigation).WithMany(p => p.FinReceberCartaos)
                .HasForeignKey(d => d.IdAdmCartao)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_FIN_RECEBER_CARTAO_FE66611C");

            // No OnDelete is given, so EF Core chooses the delete behavior by convention, based on
            // whether IdContaCorrenteReceber is nullable.
            builder.HasOne(d => d.IdContaCorrenteReceberNavigation).WithMany(p => p.FinReceberCartaos)
                .HasForeignKey(d => d.IdContaCorrenteReceber)
                .HasConstraintName("FK_FIN_RECEBER_CARTAO_E5B82587");

            // A separate inverse collection for each of these two foreign keys lets EF Core pair
            // each key with its own navigation. Without it, EF could not decide which collection
            // belongs to which relationship.
            builder.HasOne(d => d.IdContaDespesaTaxaAdministracaoNavigation).WithMany(p => p.FinReceberCartaoIdContaDespesaTaxaAdministracaoNavigations)
                .HasForeignKey(d => d.IdContaDespesaTaxaAdministracao)
                .HasConstraintName("FK_FIN_RECEBER_CARTAO_26BF239C");

            builder.HasOne(d => d.IdContaReceitaNavigation).WithMany(p => p.FinReceberCartaoIdContaReceitaNavigations)
                .HasForeignKey(d => d.IdContaReceita)
                .HasConstraintName("FK_FIN_RECEBER_CARTAO_3821E58F");
        }
    }
}

/*
 * Maps the FinDefinicaoContaReceitaDespesa entity onto table
 * LX_FIN.FIN_DEFINICAO_CONTA_RECEITA_DESPESA for EF Core. Configure follows the same sequence as
 * the caixa corrente map: named key, table, single-column indexes, an eleven-column unique index,
 * then column names and three relationships. It shapes only the model used for SQL and migrations.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    /// <summary>
    /// Classe EF Core Mapping para a Entidade FinDefinicaoContaReceitaDespesa
    /// </summary>
    public class FinDefinicaoContaReceitaDespesaMap : IEntityTypeConfiguration<FinDefinicaoContaReceitaDespesa>
    {
        /// <summary>
        /// Configura o Mapping entre a tabela FIN_DEFINICAO_CONTA_RECEITA_DESPESA e a entidade FinDefinicaoContaReceitaDespesa
        /// </summary>
        public void Configure(EntityTypeBuilder<FinDefinicaoContaReceitaDespesa> builder)
        {
            builder.HasKey(e => e.IdDefinicaoContaReceitaDespesa)
                    .HasName("XPK_FIN_DEFINICAO_CONTA_RECEITA_DESPESA");

            builder.ToTable("FIN_DEFINICAO_CONTA_RECEITA_DESPESA", "LX_FIN");

            builder.HasIndex(e => e.IdAdmCartao, "IX_ID_ADM_CARTAO");

            builder.HasIndex(e => e.IdCcTipoAjuste, "IX_ID_CC_TIPO_AJUSTE");

            builder.HasIndex(e => e.IdContaReceitaDespesa, "IX_ID_CONTA_RECEITA_DESPESA");

            builder.HasIndex(e => e.IdDocumentoClasse, "IX_ID_DOCUMENTO_CLASSE");

            builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

            builder.HasIndex(e => e.IdOperacao, "IX_ID_OPERACAO");

            builder.HasIndex(e => e.IdOperacaoFinalidade, "IX_ID_OPERACAO_FINALIDADE");

            builder.HasIndex(e => e.IdPfj, "IX_ID_PFJ");

            // LxIdTipoPgto gets its own index here in addition to its place in the unique key; the
            // caixa corrente map indexes it only inside its composite key.
            builder.HasIndex(e => e.LxIdTipoPgto, "IX_LX_ID_TIPO_PGTO");

            // One row is allowed per combination of these eleven columns. IdContaReceitaDespesa
            // and Pontuacao are outside it, so two rows that share all eleven values but have
            // different accounts violate the index. ExIdLancamentoTipo and LxTipoReceitaDespesa
            // are indexed only here, not on their own.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdOperacao, e.IdOperacaoFinalidade, e.IdDocumentoClasse, e.LxIdTipoPgto, e.IdFilialPfj, e.IdPfj, e.IdAdmCartao, e.ExIdLancamentoTipo, e.IdCcTipoAjuste, e.LxTipoReceitaDespesa }, "XAK1FIN_DEFINICAO_CONTA_RECEITA_DESPESA")
                    .IsUnique();

            builder.Property(e => e.IdDefinicaoContaReceitaDespesa)
                    .HasColumnName("ID_DEFINICAO_CONTA_RECEITA_DESPESA");

            // Because ExIdLancamentoTipo is not the leading column of the composite index, a query
            // filtering on it alone has no index dedicated to it.
            builder.Property(e => e.ExIdLancamentoTipo)
            .HasColumnName("EX_ID_LANCAMENTO_TIPO");

            // ExIdBeltaro is mapped but is neither indexed nor part of the unique key, unlike
            // IdBeltaro.
            builder.Property(e => e.ExIdBeltaro)
            .HasColumnName("EX_ID_BELTARO");

            builder.Property(e => e.IdAdmCartao)
            .HasColumnName("ID_ADM_CARTAO");

            builder.Property(e => e.IdCcTipoAjuste)
            .HasColumnName("ID_CC_TIPO_AJUSTE");

            builder.Property(e => e.IdContaReceitaDespesa)
            .HasColumnName("ID_CONTA_RECEITA_DESPESA");

            builder.Property(e => e.IdDocumentoClasse)
            .HasColumnName("ID_DOCUMENTO_CLASSE");

            builder.Property(e => e.IdFilialPfj)
            .HasColumnName("ID_FILIAL_PFJ");

            builder.Property(e => e.IdBeltaro)
            .HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdOperacao)
            .HasColumnName("ID_OPERACAO");

            builder.Property(e => e.IdOperacaoFinalidade)
            .HasColumnName("ID_OPERACAO_FINALIDADE");

            builder.Property(e => e.IdPfj)
            .HasColumnName("ID_PFJ");

            builder.Property(e => e.LxIdTipoPgto)
                    .HasColumnName("LX_ID_TIPO_PGTO");

            builder.Property(e => e.LxTipoReceitaDespesa)
            .HasColumnName("LX_TIPO_RECEITA_DESPESA");

            builder.Property(e => e.Pontuacao)
                    .HasColumnName("PONTUACAO");

            // No OnDelete is set for this relationship or the IdCcTipoAjuste one below, so EF Core
            // picks its default from the nullability of each foreign key property.
            builder.HasOne(d => d.IdAdmCartaoNavigation).WithMany(p => p.FinDefinicaoContaReceitaDespesas)
                    .HasForeignKey(d => d.IdAdmCartao)
                    .HasConstraintName("FK_FIN_DEFINICAO_CONT_1CC05C31");

            builder.HasOne(d => d.IdCcTipoAjusteNavigation).WithMany(p => p.FinDefinicaoContaReceitaDespesas)
                    .HasForeignKey(d => d.IdCcTipoAjuste)
                    .HasConstraintName("FK_FIN_DEFINICAO_CONT_7D3777F7");

            // ClientSetNull makes EF Core null IdContaReceitaDespesa on tracked dependents when
            // the principal is deleted. The constraint does not cascade, so untracked dependent
            // rows block the delete.
            builder.HasOne(d => d.IdContaReceitaDespesaNavigation).WithMany(p => p.FinDefinicaoContaReceitaDespesas)
                    .HasForeignKey(d => d.IdContaReceitaDespesa)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_FIN_DEFINICAO_CONT_6C226F77");
        }
    }
}

/*
 * Maps the FinDefinicaoContaCaixaCorrente entity onto table
 * LX_FIN.FIN_DEFINICAO_CONTA_CAIXA_CORRENTE for EF Core. During model building, Configure declares
 * the primary key and table, eight single-column indexes, one eight-column unique index, explicit
 * column names and two relationships. It shapes only the model EF Core uses to generate SQL and
 * migrations; no code here runs per query.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    /// <summary>
    /// Classe EF Core Mapping para a Entidade FinDefinicaoContaCaixaCorrente
    /// </summary>
    public class FinDefinicaoContaCaixaCorrenteMap : IEntityTypeConfiguration<FinDefinicaoContaCaixaCorrente>
    {
        /// <summary>
        /// Configura o Mapping entre a tabela FIN_DEFINICAO_CONTA_CAIXA_CORRENTE e a entidade FinDefinicaoContaCaixaCorrente
        /// </summary>
        public void Configure(EntityTypeBuilder<FinDefinicaoContaCaixaCorrente> builder)
        {
            // HasName sets the primary key constraint name used in migrations, in place of EF
            // Core's generated PK_ name.
            builder.HasKey(e => e.IdDefinicaoContaCaixaCorrente)
                    .HasName("XPK_FIN_DEFINICAO_CONTA_CAIXA_CORRENTE");

            builder.ToTable("FIN_DEFINICAO_CONTA_CAIXA_CORRENTE", "LX_FIN");

            builder.HasIndex(e => e.IdAdmCartao, "IX_ID_ADM_CARTAO");

            builder.HasIndex(e => e.IdContaCaixaCorrente, "IX_ID_CONTA_CAIXA_CORRENTE");

            builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

            builder.HasIndex(e => e.IdMatrizContabilPfj, "IX_ID_MATRIZ_CONTABIL_PFJ");

            builder.HasIndex(e => e.IdOperacao, "IX_ID_OPERACAO");

            builder.HasIndex(e => e.IdOperacaoFinalidade, "IX_ID_OPERACAO_FINALIDADE");

            builder.HasIndex(e => e.IdOperacaoFinalidadeMovimentacao, "IX_ID_OPERACAO_FINALIDADE_MOVIMENTACAO");

            builder.HasIndex(e => e.IdPfj, "IX_ID_PFJ");

            // The database rejects a second row whose IdBeltaro, IdOperacao, IdOperacaoFinalidade,
            // IdMatrizContabilPfj, IdFilialPfj, IdPfj, IdAdmCartao and LxIdTipoPgto all match an
            // existing row. IdContaCaixaCorrente, IdOperacaoFinalidadeMovimentacao and Pontuacao
            // are outside this key and may differ freely.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdOperacao, e.IdOperacaoFinalidade, e.IdMatrizContabilPfj, e.IdFilialPfj, e.IdPfj, e.IdAdmCartao, e.LxIdTipoPgto }, "XAK1FIN_DEFINICAO_CONTA_CAIXA_CORRENTE")
                    .IsUnique();

            builder.Property(e => e.IdDefinicaoContaCaixaCorrente)
                    .HasColumnName("ID_DEFINICAO_CONTA_CAIXA_CORRENTE");

            builder.Property(e => e.IdAdmCartao)
            .HasColumnName("ID_ADM_CARTAO");

            builder.Property(e => e.IdContaCaixaCorrente)
            .HasColumnName("ID_CONTA_CAIXA_CORRENTE");

            builder.Property(e => e.IdFilialPfj)
            .HasColumnName("ID_FILIAL_PFJ");

            builder.Property(e => e.IdBeltaro)
            .HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdMatrizContabilPfj)
            .HasColumnName("ID_MATRIZ_CONTABIL_PFJ");

            builder.Property(e => e.IdOperacao)
            .HasColumnName("ID_OPERACAO");

            builder.Property(e => e.IdOperacaoFinalidade)
            .HasColumnName("ID_OPERACAO_FINALIDADE");

            builder.Property(e => e.IdOperacaoFinalidadeMovimentacao)
            .HasColumnName("ID_OPERACAO_FINALIDADE_MOVIMENTACAO");

            builder.Property(e => e.IdPfj)
            .HasColumnName("ID_PFJ");

            builder.Property(e => e.LxIdTipoPgto)
                    .HasColumnName("LX_ID_TIPO_PGTO");

            builder.Property(e => e.Pontuacao)
                    .HasColumnName("PONTUACAO");

            // No OnDelete is set here, so EF Core's default applies, which depends on whether
            // IdAdmCartao is nullable.
            builder.HasOne(d => d.IdAdmCartaoNavigation).WithMany(p => p.FinDefinicaoContaCaixaCorrentes)
                    .HasForeignKey(d => d.IdAdmCartao)
                    .HasConstraintName("FK_FIN_DEFINICAO_CONT_4B3BC828");

            // With ClientSetNull, deleting a tracked principal makes EF Core null
            // IdContaCaixaCorrente on tracked dependents. The constraint itself does not cascade,
            // so untracked dependent rows block the delete.
            builder.HasOne(d => d.IdContaCaixaCorrenteNavigation).WithMany(p => p.FinDefinicaoContaCaixaCorrentes)
                    .HasForeignKey(d => d.IdContaCaixaCorrente)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_FIN_DEFINICAO_CONT_86FB6927");
        }
    }
}

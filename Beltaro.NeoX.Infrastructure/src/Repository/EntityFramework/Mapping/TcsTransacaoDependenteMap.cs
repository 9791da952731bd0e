/*
 * Maps the dependent-transaction entity onto table TCS_TRANSACAO_DEPENDENTE in schema LX_TCS for
 * EF Core, pairing each property with its column and linking every row to a parent TcsTransacao
 * through IdTransacao. The parent exposes these rows as its TcsTransacaoDependentes collection, so
 * this map and TcsTransacaoMap describe the same link from both ends. Only this side declares the
 * relationship.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class TcsTransacaoDependenteMap : IEntityTypeConfiguration<TcsTransacaoDependente>
    {
        public void Configure(EntityTypeBuilder<TcsTransacaoDependente> builder)
        {
            // Naming the primary key constraint makes migrations and generated SQL use
            // XPK_TCS_TRANSACAO_DEPENDENTE instead of a name generated by EF.
            builder.HasKey(e => e.IdTransacaoDependente)
                .HasName("XPK_TCS_TRANSACAO_DEPENDENTE");

            builder.ToTable("TCS_TRANSACAO_DEPENDENTE", "LX_TCS");

            // The index is not unique, so one transaction can own many dependent rows. It supports
            // lookups and joins by parent transaction.
            builder.HasIndex(e => e.IdTransacao, "IX_ID_TRANSACAO");

            builder.Property(e => e.IdTransacaoDependente)
                .HasColumnName("ID_TRANSACAO_DEPENDENTE");

            builder.Property(e => e.CompartilhaBoPrincipal).HasColumnName("COMPARTILHA_BO_PRINCIPAL");

            builder.Property(e => e.ExecutaPesquisa).HasColumnName("EXECUTA_PESQUISA");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdTransacao).HasColumnName("ID_TRANSACAO");

            builder.Property(e => e.IdTransacaoRelacionada).HasColumnName("ID_TRANSACAO_RELACIONADA");

            builder.Property(e => e.LxPosicaoDaTransacao).HasColumnName("LX_POSICAO_DA_TRANSACAO");

            builder.Property(e => e.LxTipoLayout).HasColumnName("LX_TIPO_LAYOUT");

            builder.Property(e => e.MostraBotaoAdicao).HasColumnName("MOSTRA_BOTAO_ADICAO");

            builder.Property(e => e.MostraBotaoEdicao).HasColumnName("MOSTRA_BOTAO_EDICAO");

            builder.Property(e => e.MostraBotaoExclusao).HasColumnName("MOSTRA_BOTAO_EXCLUSAO");

            builder.Property(e => e.MostraBotaoImpressao).HasColumnName("MOSTRA_BOTAO_IMPRESSAO");

            builder.Property(e => e.MostraBotaoLayout).HasColumnName("MOSTRA_BOTAO_LAYOUT");

            builder.Property(e => e.MostraBotaoLimpa).HasColumnName("MOSTRA_BOTAO_LIMPA");

            builder.Property(e => e.MostraBotaoNavegacao).HasColumnName("MOSTRA_BOTAO_NAVEGACAO");

            builder.Property(e => e.MostraBotaoPesquisa).HasColumnName("MOSTRA_BOTAO_PESQUISA");

            builder.Property(e => e.MostraBotaoPesquisaEsp).HasColumnName("MOSTRA_BOTAO_PESQUISA_ESP");

            builder.Property(e => e.PossuiToolbar).HasColumnName("POSSUI_TOOLBAR");

            builder.Property(e => e.PossuiVisaoTabular).HasColumnName("POSSUI_VISAO_TABULAR");

            // Length 250 with IsUnicode(false) gives a non-Unicode variable-length column. EF does
            // not check the length before saving, so a longer string fails in the database when
            // SaveChanges runs.
            builder.Property(e => e.PropriedadesDoDetalhe)
                .HasMaxLength(250)
                .IsUnicode(false)
                .HasColumnName("PROPRIEDADES_DO_DETALHE");

            builder.Property(e => e.PropriedadesDoMestre)
                .HasMaxLength(250)
                .IsUnicode(false)
                .HasColumnName("PROPRIEDADES_DO_MESTRE");

            builder.Property(e => e.UsaFiltrosDoBoPrincipal).HasColumnName("USA_FILTROS_DO_BO_PRINCIPAL");

            builder.Property(e => e.Visivel).HasColumnName("VISIVEL");

            // The constraint name matches the database's foreign key. No OnDelete is given, so EF
            // applies its default delete behaviour for this relationship, which depends on whether
            // IdTransacao is nullable.
            builder.HasOne(d => d.IdTransacaoNavigation)
                .WithMany(p => p.TcsTransacaoDependentes)
                .HasForeignKey(d => d.IdTransacao)
                .HasConstraintName("FK_TCS_TRANSACAO_DEPE_CB08F5A1");
        }
    }
}

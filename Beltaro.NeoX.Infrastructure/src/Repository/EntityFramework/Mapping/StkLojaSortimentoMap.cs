/*
 * Maps StkLojaSortimento onto table LX_STK.STK_LOJA_SORTIMENTO for EF Core. It sets the key, the
 * column names and their SQL types, the required text columns, the indexes and three many-to-one
 * links keyed by IdBandeiraRede, IdMelraviaFiltro and IdLojaAgrupamento. EF Core calls Configure
 * while it builds the model. Properties given no column type take the provider's default type for
 * their CLR type, while explicit types such as datetime and numeric override it. A type change
 * here must match the real column, or reads and writes will fail or convert values.
 */
#nullable disable
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class StkLojaSortimentoMap : IEntityTypeConfiguration<StkLojaSortimento>
    {
        public void Configure(EntityTypeBuilder<StkLojaSortimento> builder)
        {
            builder.HasKey(e => e.IdLojaSortimento)
                .HasName("XPK_STK_LOJA_SORTIMENTO");

            builder.ToTable("STK_LOJA_SORTIMENTO", "LX_STK");

            // Each foreign key column has a named index, so finding the assortments that belong to
            // one parent row goes through an index.
            builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

            builder.HasIndex(e => e.IdMelraviaFiltro, "IX_ID_MELRAVIA_FILTRO");

            builder.HasIndex(e => e.IdLojaAgrupamento, "IX_ID_LOJA_AGRUPAMENTO");

            builder.Property(e => e.IdLojaSortimento).HasColumnName("ID_LOJA_SORTIMENTO");

            builder.Property(e => e.CoberturaEmDias).HasColumnName("COBERTURA_EM_DIAS");

            builder.Property(e => e.CoberturaEmDiasPorLoja).HasColumnName("COBERTURA_EM_DIAS_POR_LOJA");

            // SQL Server datetime only holds years 1753 to 9999 and rounds to about 3 ms. A
            // DateTime such as DateTime.MinValue fails on save, and fractions of a second may not
            // read back the same.
            builder.Property(e => e.DataEntregaLimite)
                .HasColumnType("datetime")
                .HasColumnName("DATA_ENTREGA_LIMITE");

            builder.Property(e => e.DataEntregaOriginal)
                .HasColumnType("datetime")
                .HasColumnName("DATA_ENTREGA_ORIGINAL");

            builder.Property(e => e.DataEntregaPrevista)
                .HasColumnType("datetime")
                .HasColumnName("DATA_ENTREGA_PREVISTA");

            builder.Property(e => e.DataUltimaGeracao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_ULTIMA_GERACAO");

            // This becomes varchar(60) NOT NULL. Since IsUnicode(false) stores code-page text,
            // characters outside the column's collation may not survive. Longer strings or null
            // values are rejected when saved.
            builder.Property(e => e.DescLojaSortimento)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_LOJA_SORTIMENTO");

            builder.Property(e => e.DescartaPedidoAtrasado).HasColumnName("DESCARTA_PEDIDO_ATRASADO");

            builder.Property(e => e.DescartaPedidoPosteriorPrazo).HasColumnName("DESCARTA_PEDIDO_POSTERIOR_PRAZO");

            builder.Property(e => e.DiasAtraso).HasColumnName("DIAS_ATRASO");

            builder.Property(e => e.DiasParaEntrega).HasColumnName("DIAS_PARA_ENTREGA");

            // numeric(10, 2) allows eight digits before the point and two after, so the largest
            // value it can store is 99999999.99.
            builder.Property(e => e.FatorProjecao)
                .HasColumnName("FATOR_PROJECAO")
                .HasColumnType("numeric(10, 2)");

            builder.Property(e => e.GerarSomenteProdutoVendido).HasColumnName("GERAR_SOMENTE_PRODUTO_VENDIDO");

            builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");

            builder.Property(e => e.IdMelraviaFiltro).HasColumnName("ID_MELRAVIA_FILTRO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdLojaAgrupamento).HasColumnName("ID_LOJA_AGRUPAMENTO");

            builder.Property(e => e.IndicaSortimentoGenerico).HasColumnName("INDICA_SORTIMENTO_GENERICO");

            builder.Property(e => e.LxLojaSortimentoMetodo).HasColumnName("LX_LOJA_SORTIMENTO_METODO");

            // With no max length and IsUnicode(false), this maps to varchar(max). IsRequired makes
            // the column NOT NULL, so every saved entity needs a non-null value here.
            builder.Property(e => e.Obs)
                .IsRequired()
                .IsUnicode(false)
                .HasColumnName("OBS");

            // Two sales periods, each with a start and an end. Nothing in this mapping checks that
            // a start comes before its end.
            builder.Property(e => e.PeriodoVenda1Final)
                .HasColumnType("datetime")
                .HasColumnName("PERIODO_VENDA_1_FINAL");

            builder.Property(e => e.PeriodoVenda1Inicial)
                .HasColumnType("datetime")
                .HasColumnName("PERIODO_VENDA_1_INICIAL");

            builder.Property(e => e.PeriodoVenda2Final)
                .HasColumnType("datetime")
                .HasColumnName("PERIODO_VENDA_2_FINAL");

            builder.Property(e => e.PeriodoVenda2Inicial)
                .HasColumnType("datetime")
                .HasColumnName("PERIODO_VENDA_2_INICIAL");

            builder.Property(e => e.PermiteAlteracaoManual).HasColumnName("PERMITE_ALTERACAO_MANUAL");

            builder.Property(e => e.SugereRemanejamento).HasColumnName("SUGERE_REMANEJAMENTO");

            builder.Property(e => e.SugereVenda).HasColumnName("SUGERE_VENDA");

            builder.Property(e => e.ValidaEstoqueMaximo).HasColumnName("VALIDA_ESTOQUE_MAXIMO");

            builder.Property(e => e.ValidaEstoqueMinimo).HasColumnName("VALIDA_ESTOQUE_MINIMO");

            // With ClientSetNull, deleting a tracked principal makes EF Core set IdBandeiraRede to
            // null on the loaded dependents. The database constraint itself takes no action, so
            // dependents that were not loaded make the delete fail.
            builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.StkLojaSortimentos)
                .HasForeignKey(d => d.IdBandeiraRede)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_STK_LOJA_SORTIMENT_C6FAE821");

            // No delete rule is given, so EF Core picks one from whether IdMelraviaFiltro is
            // nullable: cascade when required, ClientSetNull when optional.
            builder.HasOne(d => d.IdMelraviaFiltroNavigation).WithMany(p => p.StkLojaSortimentos)
                .HasForeignKey(d => d.IdMelraviaFiltro)
                .HasConstraintName("FK_STK_LOJA_SORTIMENT_45AEE46F");

            // As with the IdMelraviaFiltro link, EF Core chooses this link's delete rule by
            // convention.
            builder.HasOne(d => d.IdLojaAgrupamentoNavigation).WithMany(p => p.StkLojaSortimentos)
                .HasForeignKey(d => d.IdLojaAgrupamento)
                .HasConstraintName("FK_STK_LOJA_SORTIMENT_88F8B0EF");
        }
    }
}

/*
 * Maps the commission base rule entity onto the LJV_COMISSAO_REGRA_BASE table in the LX_LJV schema
 * for Entity Framework Core. A single Configure call sets the key, the lookup indexes and one
 * composite unique key. It then sets each column's name, SQL type and database default, and ends
 * with three foreign-key links to the rule, store and salesperson entities. Nothing here runs per
 * query: these settings shape the model EF builds once and uses for every later read, save and
 * schema script.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvComissaoRegraBaseMap : IEntityTypeConfiguration<LjvComissaoRegraBase>
    {
        /// <summary>
        /// EF Core calls this while building its model. Changes here reach queries only in a newly
        /// built model, and schema details such as index names, column types and defaults reach the
        /// database only through a migration or a matching table change.
        /// </summary>
        public void Configure(EntityTypeBuilder<LjvComissaoRegraBase> builder)
        {
            // The key column is ID_COMISSAO_REGRA_VENDEDOR. The constraint name given here matters
            // only when EF generates the schema.
            builder.HasKey(e => e.IdComissaoRegraVendedor)
                .HasName("XPK_LJV_COMISSAO_REGRA_BASE");

            builder.ToTable("LJV_COMISSAO_REGRA_BASE", "LX_LJV");

            // Each single-column index speeds filtering by that column. These indexes are not
            // unique, so many rows may share a store, salesperson, state or municipality.
            builder.HasIndex(e => e.IdMunicipio, "IX_FK__FK_LJV_COMISSAO_REGRA_AC508145");

            builder.HasIndex(e => e.IdComissaoRegra, "IX_ID_COMISSAO_REGRA");

            builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

            builder.HasIndex(e => e.IdUf, "IX_ID_UF");

            builder.HasIndex(e => e.IdVendedor, "IX_ID_VENDEDOR");

            // The unique key covers region, store, salesperson, function, activation time and
            // IdBeltaro together, so the same rule may repeat only if one of these differs.
            // DataAtivacao is part of it, so two rows differing only by activation instant are
            // allowed, while an identical second save of the same combination fails. SQL Server
            // treats NULLs as equal in a unique index, so nullable members still collide when both
            // are null.
            builder.HasIndex(e => new { e.IdComissaoRegra, e.IdUf, e.IdMunicipio, e.IdLoja, e.IdVendedor, e.LxFuncaoVendedor, e.DataAtivacao, e.IdBeltaro }, "XAK1_LJV_COMISSAO_REGRA_BASE")
                .IsUnique();

            builder.Property(e => e.IdComissaoRegraVendedor).HasColumnName("ID_COMISSAO_REGRA_VENDEDOR");

            // With a SQL default configured, EF Core leaves the column out of an INSERT while the
            // property still holds its CLR default. An unset 0 is then filled by the database's
            // ((0)), which yields the same number. numeric(5, 2) holds values up to 999.99.
            builder.Property(e => e.AdicionalGoverno)
                .HasColumnType("numeric(5, 2)")
                .HasColumnName("ADICIONAL_GOVERNO")
                .HasDefaultValueSql("((0))");

            // An unset DataAtivacao is left out of the INSERT and the server stamps getdate(), so
            // the activation time comes from the database clock rather than the application. The
            // datetime type also has coarser precision than .NET DateTime.
            builder.Property(e => e.DataAtivacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_ATIVACAO")
                .HasDefaultValueSql("(getdate())");

            builder.Property(e => e.DataDesativacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_DESATIVACAO");

            // IsUnicode(false) makes this varchar(60): at most 60 characters of non-Unicode text.
            builder.Property(e => e.DescRegraBase)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_REGRA_BASE");

            // numeric(3, 2) allows at most 9.99, a narrower range than the numeric(5, 2) columns.
            builder.Property(e => e.FatorMultiplicadorPercDesconto)
                .HasColumnType("numeric(3, 2)")
                .HasColumnName("FATOR_MULTIPLICADOR_PERC_DESCONTO")
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.IdComissaoRegra).HasColumnName("ID_COMISSAO_REGRA");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");

            builder.Property(e => e.IdMunicipio).HasColumnName("ID_MUNICIPIO");

            builder.Property(e => e.IdUf).HasColumnName("ID_UF");

            builder.Property(e => e.IdVendedor).HasColumnName("ID_VENDEDOR");

            builder.Property(e => e.IndicaAdicionalGoverno).HasColumnName("INDICA_ADICIONAL_GOVERNO");

            builder.Property(e => e.IndicaGeraPremio).HasColumnName("INDICA_GERA_PREMIO");

            builder.Property(e => e.IndicaMetaFechamentoDiario).HasColumnName("INDICA_META_FECHAMENTO_DIARIO");

            // This default is 1, not 0. A property still at its CLR default (0 for a number, null
            // for a nullable) is not sent on INSERT, so the row is stored with 1, and that CLR
            // default value cannot be written on insert through EF.
            builder.Property(e => e.LxFuncaoVendedor)
                .HasColumnName("LX_FUNCAO_VENDEDOR")
                .HasDefaultValueSql("((1))");

            builder.Property(e => e.MetaVendedorSuperar)
                .HasColumnType("numeric(5, 2)")
                .HasColumnName("META_VENDEDOR_SUPERAR")
                .HasDefaultValueSql("((0))");

            // No column type is set here, so the SQL type follows the CLR property type.
            builder.Property(e => e.MinimoQtdeItemCupom)
                .HasColumnName("MINIMO_QTDE_ITEM_CUPOM")
                .HasDefaultValueSql("((0))");

            // numeric(15, 2) columns hold amounts with up to 13 integer digits and two decimals,
            // for example 9999999999999.99.
            builder.Property(e => e.MinimoValorCupom)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("MINIMO_VALOR_CUPOM")
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.PorcentagemComissao)
                .HasColumnType("numeric(5, 2)")
                .HasColumnName("PORCENTAGEM_COMISSAO")
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.PremioMetaLoja)
                .HasColumnType("numeric(5, 2)")
                .HasColumnName("PREMIO_META_LOJA")
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.PremioMetaLojaValor)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("PREMIO_META_LOJA_VALOR")
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.PremioMetaVendedor)
                .HasColumnType("numeric(5, 2)")
                .HasColumnName("PREMIO_META_VENDEDOR")
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.PremioMetaVendedorSuperar)
                .HasColumnType("numeric(5, 2)")
                .HasColumnName("PREMIO_META_VENDEDOR_SUPERAR")
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.PremioMetaVendedorValor)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("PREMIO_META_VENDEDOR_VALOR")
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.PremioMinimoQtdeCupom)
                .HasColumnType("numeric(5, 2)")
                .HasColumnName("PREMIO_MINIMO_QTDE_CUPOM")
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.PremioMinimoValorCupom)
                .HasColumnType("numeric(5, 2)")
                .HasColumnName("PREMIO_MINIMO_VALOR_CUPOM")
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.PremioTicketMedioPeriodo)
                .HasColumnType("numeric(5, 2)")
                .HasColumnName("PREMIO_TICKET_MEDIO_PERIODO")
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.PremioVendaFidelidade)
                .HasColumnType("numeric(5, 2)")
                .HasColumnName("PREMIO_VENDA_FIDELIDADE")
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.PremioVendaValeProduto)
                .HasColumnType("numeric(5, 2)")
                .HasColumnName("PREMIO_VENDA_VALE_PRODUTO")
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.ValorTicketMedioPeriodo)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_TICKET_MEDIO_PERIODO")
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.ValorVendaFidelidade)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_VENDA_FIDELIDADE")
                .HasDefaultValueSql("((0))");

            // Each relationship ties a foreign-key column to navigations on both sides: the
            // related rule, store or salesperson lists these rows in its LjvComissaoRegraBases
            // collection. IdUf, IdMunicipio and IdBeltaro get no relationship in this mapping, so
            // EF loads no related entity through them.
            builder.HasOne(d => d.IdComissaoRegraNavigation)
                .WithMany(p => p.LjvComissaoRegraBases)
                .HasForeignKey(d => d.IdComissaoRegra)
                .HasConstraintName("FK_LJV_COMISSAO_REGRA_0107FA16");

            builder.HasOne(d => d.IdLojaNavigation)
                .WithMany(p => p.LjvComissaoRegraBases)
                .HasForeignKey(d => d.IdLoja)
                .HasConstraintName("FK_LJV_COMISSAO_REGRA_A4A0CB9C");

            builder.HasOne(d => d.IdVendedorNavigation)
                .WithMany(p => p.LjvComissaoRegraBases)
                .HasForeignKey(d => d.IdVendedor)
                .HasConstraintName("FK_LJV_COMISSAO_REGRA_DD0E4D9C");
        }
    }
}

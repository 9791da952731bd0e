/*
 * Maps the LjvLoja entity onto table LJV_LOJA in schema LX_LJV for EF Core: primary key, secondary
 * indexes, column names, store types, lengths and defaults, and the foreign-key relations to its
 * lookup entities. Everything happens in one Configure call that EF Core makes with a builder for
 * LjvLoja while it builds the model. Every key, index and constraint is given an explicit name, so
 * editing a string here changes the names the model holds and any migration generated from it.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    /// <summary>
    /// Holds no state; the mapping depends only on the builder passed to Configure.
    /// </summary>
    public class LjvLojaMap : IEntityTypeConfiguration<LjvLoja>
    {
        public void Configure(EntityTypeBuilder<LjvLoja> builder)
        {
            // Without HasName, EF Core would name the key by convention (PK_ plus the table name)
            // instead of XPK_LJV_LOJA.
            builder.HasKey(e => e.IdLoja)
                .HasName("XPK_LJV_LOJA");

            // The second argument is the schema, so SQL targets LX_LJV.LJV_LOJA rather than the
            // provider's default schema.
            builder.ToTable("LJV_LOJA", "LX_LJV");

            // These single-column indexes are non-unique and sit on foreign-key columns; passing a
            // name replaces the IX_table_column name EF Core would otherwise derive.
            builder.HasIndex(e => e.IdAgrupamentoComercial, "IX_ID_AGRUPAMENTO_COMERCIAL");

            builder.HasIndex(e => e.IdAgrupamentoSortimento, "IX_ID_AGRUPAMENTO_SORTIMENTO");

            builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

            builder.HasIndex(e => e.IdCep, "IX_ID_CEP");

            builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

            builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA");

            builder.HasIndex(e => e.IdLjvCanalVenda, "IX_ID_LJV_CANAL_VENDA");

            // A fill factor of 80 leaves about a fifth of each leaf page empty when SQL Server
            // builds or rebuilds this index, so inserts cause fewer page splits; no other index
            // here sets one.
            builder.HasIndex(e => e.IdOperacaoFinalidadePrincipal, "IX_ID_OPERACAO_FINALIDADE_PRINCIPAL")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdRegiaoComercial, "IX_ID_REGIAO_COMERCIAL");

            builder.HasIndex(e => e.IdStkDeposito, "IX_ID_STK_DEPOSITO");

            builder.HasIndex(e => e.IdTabPrecoCompra, "IX_ID_TAB_PRECO_COMPRA");

            // CodLoja is unique only within one IdBeltaro, so the same store code may repeat under
            // a different IdBeltaro; adding a second row with an existing pair fails on save.
            builder.HasIndex(e => new { e.IdBeltaro, e.CodLoja }, "XAK1_LJV_LOJA")
                .IsUnique();

            // IdLoja is already the primary key, so this index cannot reject anything extra; it
            // exists as a unique covering lookup of store and warehouse per IdBeltaro, and
            // renaming it or changing its columns alters the database schema.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdLoja, e.IdStkDeposito }, "XAK2_LJV_LOJA")
                .IsUnique();

            builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");

            // Store defaults apply only when EF Core leaves the column out of an INSERT, which it
            // does when the property still holds its CLR default.
            builder.Property(e => e.AreaM2)
                .HasColumnName("AREA_M2")
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.Bairro)
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("BAIRRO");

            // If Cep is null when the row is inserted, EF Core omits the column and the database
            // stores a single space, not NULL.
            builder.Property(e => e.Cep)
                .HasMaxLength(9)
                .IsUnicode(false)
                .HasColumnName("CEP")
                .HasDefaultValueSql("(' ')");

            builder.Property(e => e.Cidade)
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("CIDADE");

            // IsUnicode(false) with IsFixedLength makes this char(20): a code of "A1" is padded
            // with 18 spaces and reads back padded. SQL Server comparisons ignore trailing spaces,
            // but C# string comparisons on loaded values do not.
            builder.Property(e => e.CodLoja)
                .IsRequired()
                .HasMaxLength(20)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("COD_LOJA");

            builder.Property(e => e.Complemento)
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("COMPLEMENTO")
                .HasDefaultValueSql("(' ')");

            // The datetime type starts at year 1753 and keeps only about 3 ms of precision, so a
            // DateTime is rounded on save and DateTime.MinValue cannot be stored.
            builder.Property(e => e.DataAbertura)
                .HasColumnType("datetime")
                .HasColumnName("DATA_ABERTURA");

            // getdate() fills this column only on insert when the property is left at its default;
            // updates write whatever value the entity carries.
            builder.Property(e => e.DataAtualizacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_ATUALIZACAO")
                .HasDefaultValueSql("(getdate())");

            builder.Property(e => e.DataCadastro)
                .HasColumnType("datetime")
                .HasColumnName("DATA_CADASTRO")
                .HasDefaultValueSql("(getdate())");

            builder.Property(e => e.DataFechamento)
                .HasColumnType("datetime")
                .HasColumnName("DATA_FECHAMENTO");

            builder.Property(e => e.DataInativacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_INATIVACAO");

            builder.Property(e => e.DataReativacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_REATIVACAO");

            builder.Property(e => e.Ddd)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasColumnName("DDD");

            builder.Property(e => e.DescLoja)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_LOJA");

            builder.Property(e => e.DescPais)
                .HasMaxLength(40)
                .IsUnicode(false)
                .HasColumnName("DESC_PAIS");

            // Fixed length 2 gives char(2); a one-letter value is padded with a space.
            builder.Property(e => e.DescUf)
                .HasMaxLength(2)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("DESC_UF");

            builder.Property(e => e.EnderecoIp)
                .HasMaxLength(40)
                .IsUnicode(false)
                .HasColumnName("ENDERECO_IP");

            // All six Fator columns share the same pattern: numeric with a store default of 0,
            // used only when the insert omits them.
            builder.Property(e => e.FatorE)
                .HasColumnName("FATOR_E")
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.FatorF)
                .HasColumnName("FATOR_F")
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.FatorP)
                .HasColumnName("FATOR_P")
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.FatorQ)
                .HasColumnName("FATOR_Q")
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.FatorS)
                .HasColumnName("FATOR_S")
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.FatorW)
                .HasColumnName("FATOR_W")
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.IdAgrupamentoComercial).HasColumnName("ID_AGRUPAMENTO_COMERCIAL");

            builder.Property(e => e.IdAgrupamentoSortimento).HasColumnName("ID_AGRUPAMENTO_SORTIMENTO");

            builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");

            builder.Property(e => e.IdCep).HasColumnName("ID_CEP");

            builder.Property(e => e.IdCondicaoPagamentoPedidoCompra).HasColumnName("ID_CONDICAO_PAGAMENTO_PEDIDO_COMPRA");

            builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");

            builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdLjvCanalVenda).HasColumnName("ID_LJV_CANAL_VENDA");

            builder.Property(e => e.IdOperacaoFinalidadePrincipal).HasColumnName("ID_OPERACAO_FINALIDADE_PRINCIPAL");

            builder.Property(e => e.IdRegiaoComercial).HasColumnName("ID_REGIAO_COMERCIAL");

            builder.Property(e => e.IdStkDeposito).HasColumnName("ID_STK_DEPOSITO");

            builder.Property(e => e.IdTabPrecoCompra).HasColumnName("ID_TAB_PRECO_COMPRA");

            builder.Property(e => e.Inativo).HasColumnName("INATIVO");

            builder.Property(e => e.IndicaEcommerce).HasColumnName("INDICA_ECOMMERCE");

            builder.Property(e => e.IndicaFranquia).HasColumnName("INDICA_FRANQUIA");

            builder.Property(e => e.IndicaSomenteCrm).HasColumnName("INDICA_SOMENTE_CRM");

            // numeric(8, 5) allows three integer digits and five decimals, so the range is
            // -999.99999 to 999.99999. Coordinates such as -46.633308 keep five decimals, and
            // values of 1000 or more fail on save.
            builder.Property(e => e.Latitude)
                .HasColumnType("numeric(8, 5)")
                .HasColumnName("LATITUDE");

            builder.Property(e => e.Logradouro)
                .HasMaxLength(200)
                .IsUnicode(false)
                .HasColumnName("LOGRADOURO");

            builder.Property(e => e.Longitude)
                .HasColumnType("numeric(8, 5)")
                .HasColumnName("LONGITUDE");

            builder.Property(e => e.Numero)
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("NUMERO");

            builder.Property(e => e.Telefone)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("TELEFONE");

            builder.Property(e => e.TipoLogradouro)
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("TIPO_LOGRADOURO");

            // The two agrupamento relations each use their own inverse collection, which keeps
            // them apart on the principal side instead of letting EF Core pair them.
            builder.HasOne(d => d.IdAgrupamentoComercialNavigation)
                .WithMany(p => p.LjvLojaIdAgrupamentoComercialNavigations)
                .HasForeignKey(d => d.IdAgrupamentoComercial)
                .HasConstraintName("FK_LJV_LOJA_B5F4512F");

            builder.HasOne(d => d.IdAgrupamentoSortimentoNavigation)
                .WithMany(p => p.LjvLojaIdAgrupamentoSortimentoNavigations)
                .HasForeignKey(d => d.IdAgrupamentoSortimento)
                .HasConstraintName("FK_LJV_LOJA_A03201C3");

            builder.HasOne(d => d.IdBandeiraRedeNavigation)
                .WithMany(p => p.LjvLojas)
                .HasForeignKey(d => d.IdBandeiraRede)
                .HasConstraintName("FK_LJV_LOJA_614871DE");

            // This constraint name follows a different pattern from the others; it must still
            // match the database exactly.
            builder.HasOne(d => d.IdCondicaoPagamentoPedidoCompraNavigation)
                .WithMany(p => p.LjvLojas)
                .HasForeignKey(d => d.IdCondicaoPagamentoPedidoCompra)
                .HasConstraintName("FK__LJV_LOJA__ID_CON__6E95BA7D");

            // With ClientSetNull the database takes no action on delete. EF Core nulls this key
            // only on LjvLoja rows it is tracking, so deleting a principal that untracked stores
            // still reference fails on the constraint.
            builder.HasOne(d => d.IdFilialPfjNavigation)
                .WithMany(p => p.LjvLojas)
                .HasForeignKey(d => d.IdFilialPfj)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LJV_LOJA_EAF87627");

            builder.HasOne(d => d.IdMelraviaNavigation)
                .WithMany(p => p.LjvLojas)
                .HasForeignKey(d => d.IdMelravia)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LJV_LOJA_4FB5EF1B");

            builder.HasOne(d => d.IdLjvCanalVendaNavigation)
                .WithMany(p => p.LjvLojas)
                .HasForeignKey(d => d.IdLjvCanalVenda)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LJV_LOJA_DA5246F0");

            // No OnDelete is set here, so EF Core picks the delete behavior from whether
            // IdOperacaoFinalidadePrincipal is nullable on the entity.
            builder.HasOne(d => d.IdOperacaoFinalidadePrincipalNavigation)
                .WithMany(p => p.LjvLojas)
                .HasForeignKey(d => d.IdOperacaoFinalidadePrincipal)
                .HasConstraintName("FK_LJV_LOJA_353FDB8B");

            builder.HasOne(d => d.IdRegiaoComercialNavigation)
                .WithMany(p => p.LjvLojas)
                .HasForeignKey(d => d.IdRegiaoComercial)
                .HasConstraintName("FK_LJV_LOJA_F65D3697");

            builder.HasOne(d => d.IdStkDepositoNavigation)
                .WithMany(p => p.LjvLojas)
                .HasForeignKey(d => d.IdStkDeposito)
                .HasConstraintName("FK_LJV_LOJA_FB7C3E8A");

            // The principal side of these relations exposes a collection named LjvLojas; adding
            // another relation from one of those same principal types to LjvLoja would need a
            // differently named inverse collection.
            builder.HasOne(d => d.IdTabPrecoCompraNavigation)
                .WithMany(p => p.LjvLojas)
                .HasForeignKey(d => d.IdTabPrecoCompra)
                .HasConstraintName("FK_LJV_LOJA_A1956D89");
        }
    }
}

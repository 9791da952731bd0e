/*
 * Maps the PrdSkuPreco entity onto the PRD_SKU_PRECO table in the LX_PRD schema for EF Core. When
 * the model is built, Configure receives the entity builder and sets the primary key, five
 * indexes, column names and SQL types, three database defaults and eight relationships. Nothing
 * here runs per query. The settings shape the model that EF uses to generate SQL and migrations,
 * and they fix index and constraint names so the generated schema matches these exact names.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;
using System;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdSkuPrecoMap : Microsoft.EntityFrameworkCore.IEntityTypeConfiguration<Beltaro.NeoX.Entity.PrdSkuPreco>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Beltaro.NeoX.Entity.PrdSkuPreco> builder)
        {
            // The key name becomes the primary key constraint name in generated DDL; without it EF
            // would invent its own name.
            builder.HasKey(e => e.IdSkuPreco).HasName("XPK_PRD_SKU_PRECO");

            builder.ToTable("PRD_SKU_PRECO", "LX_PRD");

            // This is a SQL Server-specific setting. A fill factor of 95 leaves about 5% of each
            // leaf page empty when the index is built or rebuilt, and 80 leaves about 20%, giving
            // new keys room between existing ones before a page split.
            SqlServerIndexBuilderExtensions.HasFillFactor<PrdSkuPreco>(builder.HasIndex(e => new { e.IdPrdSkuRemarcacao, e.IdTabPreco, e.IdLoja }, "IX_1_PRD_SKU_PRECO"), 95);
            SqlServerIndexBuilderExtensions.HasFillFactor<PrdSkuPreco>(builder.HasIndex(e => new { e.IdSkuPreco, e.IdTabPreco }, "IX_2_PRD_SKU_PRECO"), 95);
            SqlServerIndexBuilderExtensions.HasFillFactor<PrdSkuPreco>(builder.HasIndex(e => new { e.IdBeltaro, e.IdLoja, e.IdArtigo }, "IX_ID_BELTARO_ID_LOJA_ID_ARTIGO"), 80);
            SqlServerIndexBuilderExtensions.HasFillFactor<PrdSkuPreco>(builder.HasIndex(e => new { e.IdSku, e.IdLoja, e.DataIniVigencia }, "IX_ID_SKU_DATA_INI_VIGENCIA"), 80);
            // The column order matters for SQL Server seeks. Only queries that filter on a leading
            // prefix, starting with IdBeltaro, can seek this index.
            SqlServerIndexBuilderExtensions.HasFillFactor<PrdSkuPreco>(builder.HasIndex(e => new { e.IdBeltaro, e.IdFilialPfj, e.IdLoja, e.IdTabPreco, e.IdArtigo, e.IdSku, e.IdSkuMenor }, "XIE1_PRD_SKU_PRECO"), 95);


            RelationalPropertyBuilderExtensions.HasColumnName<int>(builder.Property<int>(e => e.IdSkuPreco), "ID_SKU_PRECO");

            RelationalPropertyBuilderExtensions.HasColumnName<bool>(builder.Property<bool>(e => e.BloqTabelaPreco), "BLOQ_TABELA_PRECO");

            // The "date" type keeps no time of day, so a value such as 14:30 on some day is read
            // back at midnight of that day; the same applies to DataIniVigencia.
            RelationalPropertyBuilderExtensions.HasColumnName<DateTime?>(RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(builder.Property<DateTime?>(e => e.DataFimVigencia), "date"), "DATA_FIM_VIGENCIA");

            RelationalPropertyBuilderExtensions.HasColumnName<DateTime>(RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(builder.Property<DateTime>(e => e.DataIniVigencia), "date"), "DATA_INI_VIGENCIA");

            // numeric(13, 10) allows 3 integer digits and 10 fractional ones, so 1.25 fits but
            // 1000 does not. EF leaves a property out of an INSERT when it holds its CLR default
            // (null here), so a new row saved with null gets 0 from the database default, while an
            // update can still write null.
            RelationalPropertyBuilderExtensions.HasDefaultValueSql<decimal?>(RelationalPropertyBuilderExtensions.HasColumnName<decimal?>(RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(builder.Property<decimal?>(e => e.FatorPrecoTabela), "numeric(13, 10)"), "FATOR_PRECO_TABELA"), "((0))");

            RelationalPropertyBuilderExtensions.HasColumnName<int>(builder.Property<int>(e => e.IdArtigo), "ID_ARTIGO");

            RelationalPropertyBuilderExtensions.HasColumnName<int>(builder.Property<int>(e => e.IdFilialPfj), "ID_FILIAL_PFJ");

            RelationalPropertyBuilderExtensions.HasColumnName<int>(builder.Property<int>(e => e.IdBeltaro), "ID_BELTARO");

            RelationalPropertyBuilderExtensions.HasColumnName<int?>(builder.Property<int?>(e => e.IdLoja), "ID_LOJA");

            RelationalPropertyBuilderExtensions.HasColumnName<int?>(builder.Property<int?>(e => e.IdPrdSkuRemarcacao), "ID_PRD_SKU_REMARCACAO");

            RelationalPropertyBuilderExtensions.HasColumnName<int?>(builder.Property<int?>(e => e.IdSku), "ID_SKU");

            RelationalPropertyBuilderExtensions.HasColumnName<int?>(builder.Property<int?>(e => e.IdSkuMenor), "ID_SKU_MENOR");

            RelationalPropertyBuilderExtensions.HasColumnName<int?>(builder.Property<int?>(e => e.IdSkuRemarcacaoAnt), "ID_SKU_REMARCACAO_ANT");

            RelationalPropertyBuilderExtensions.HasColumnName<int>(builder.Property<int>(e => e.IdTabPreco), "ID_TAB_PRECO");

            RelationalPropertyBuilderExtensions.HasColumnName<bool>(builder.Property<bool>(e => e.Inativo), "INATIVO");

            // numeric(8, 5) allows at most 3 integer digits, so the largest value is 999.99999.
            RelationalPropertyBuilderExtensions.HasColumnName<decimal>(RelationalPropertyBuilderExtensions.HasColumnType<decimal>(builder.Property<decimal>(e => e.LimiteDesconto), "numeric(8, 5)"), "LIMITE_DESCONTO");

            // For this non-nullable byte the CLR default is 0, so EF omits the column on insert
            // and the database stores 1; a new row cannot be saved with 0 through EF.
            RelationalPropertyBuilderExtensions.HasDefaultValueSql<byte>(RelationalPropertyBuilderExtensions.HasColumnName<byte>(builder.Property<byte>(e => e.LxTipoRemarcacao), "LX_TIPO_REMARCACAO"), "((1))");

            // The same default rule applies: a new entity with Markup 0 is stored as 1. numeric(8,
            // 2) caps the value at 999999.99.
            RelationalPropertyBuilderExtensions.HasDefaultValueSql<decimal>(RelationalPropertyBuilderExtensions.HasColumnName<decimal>(RelationalPropertyBuilderExtensions.HasColumnType<decimal>(builder.Property<decimal>(e => e.Markup), "numeric(8, 2)"), "MARKUP"), "((1))");

            // numeric(15, 3) allows 12 integer digits and 3 fractional ones, which is the same
            // range as PrecoOriginal.
            RelationalPropertyBuilderExtensions.HasColumnName<decimal>(RelationalPropertyBuilderExtensions.HasColumnType<decimal>(builder.Property<decimal>(e => e.Preco), "numeric(15, 3)"), "PRECO");

            RelationalPropertyBuilderExtensions.HasColumnName<decimal>(RelationalPropertyBuilderExtensions.HasColumnType<decimal>(builder.Property<decimal>(e => e.PrecoOriginal), "numeric(15, 3)"), "PRECO_ORIGINAL");

            // IdArtigo is non-nullable, and ClientSetNull gives the constraint no cascade action.
            // Deleting an article that price rows still reference is therefore rejected by the
            // database, and the filial relationship below behaves the same way.
            RelationalForeignKeyBuilderExtensions.HasConstraintName<Beltaro.NeoX.Entity.PrdArtigo, Beltaro.NeoX.Entity.PrdSkuPreco>(builder.HasOne(d => d.IdArtigoNavigation).WithMany(p => p.PrdSkuPrecos).HasForeignKey(d => d.IdArtigo).OnDelete(DeleteBehavior.ClientSetNull), "FK_PRD_SKU_PRECO_D800C2FF");

            RelationalForeignKeyBuilderExtensions.HasConstraintName<Beltaro.NeoX.Entity.TbcFilial, Beltaro.NeoX.Entity.PrdSkuPreco>(builder.HasOne(d => d.IdFilialPfjNavigation).WithMany(p => p.PrdSkuPrecos).HasForeignKey(d => d.IdFilialPfj).OnDelete(DeleteBehavior.ClientSetNull), "FK_PRD_SKU_PRECO_97AD752A");

            // IdLoja is nullable and no delete behavior is given, so this optional relationship
            // defaults to ClientSetNull. EF nulls IdLoja only on tracked price rows when a loja is
            // deleted, and rows that are not loaded still block the delete in the database.
            RelationalForeignKeyBuilderExtensions.HasConstraintName<Beltaro.NeoX.Entity.LjvLoja, Beltaro.NeoX.Entity.PrdSkuPreco>(builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.PrdSkuPrecos).HasForeignKey(d => d.IdLoja), "FK_PRD_SKU_PRECO_A3DE7388");

            // Two foreign keys point at PrdSkuRemarcacao (here and IdSkuRemarcacaoAnt) and two at
            // PrdSkuProduto (IdSku and IdSkuMenor). Each key is paired with its own inverse
            // collection so EF keeps the four relationships apart instead of merging them.
            RelationalForeignKeyBuilderExtensions.HasConstraintName<Beltaro.NeoX.Entity.PrdSkuRemarcacao, Beltaro.NeoX.Entity.PrdSkuPreco>(builder.HasOne<Beltaro.NeoX.Entity.PrdSkuRemarcacao>(d => d.IdPrdSkuRemarcacaoNavigation).WithMany(p => p.PrdSkuPrecoIdPrdSkuRemarcacaoNavigations).HasForeignKey(d => d.IdPrdSkuRemarcacao), "FK_PRD_SKU_PRECO_1C189ED6");

            RelationalForeignKeyBuilderExtensions.HasConstraintName<Beltaro.NeoX.Entity.PrdSkuProduto, Beltaro.NeoX.Entity.PrdSkuPreco>(builder.HasOne<Beltaro.NeoX.Entity.PrdSkuProduto>(d => d.IdSkuNavigation).WithMany(p => p.PrdSkuPrecoIdSkus).HasForeignKey(d => d.IdSku), "FK_PRD_SKU_PRECO_946B3A86");

            RelationalForeignKeyBuilderExtensions.HasConstraintName<Beltaro.NeoX.Entity.PrdSkuProduto, Beltaro.NeoX.Entity.PrdSkuPreco>(builder.HasOne(d => d.IdSkuMenorNavigation).WithMany(p => p.PrdSkuPrecoIdSkuMenores).HasForeignKey(d => d.IdSkuMenor), "FK_PRD_SKU_PRECO_9D79ACC4");

            RelationalForeignKeyBuilderExtensions.HasConstraintName<Beltaro.NeoX.Entity.PrdSkuRemarcacao, Beltaro.NeoX.Entity.PrdSkuPreco>(builder.HasOne(d => d.IdSkuRemarcacaoAntNavigation).WithMany(p => p.PrdSkuPrecoIdSkuRemarcacaoAntNavigations).HasForeignKey(d => d.IdSkuRemarcacaoAnt), "FK_PRD_SKU_PRECO_D436B7E8");

            // IdTabPreco is non-nullable and no delete behavior is given, so this required
            // relationship defaults to Cascade. Deleting a price table deletes its rows here as
            // well.
            RelationalForeignKeyBuilderExtensions.HasConstraintName<Beltaro.NeoX.Entity.PrdTabelaPreco, Beltaro.NeoX.Entity.PrdSkuPreco>(builder.HasOne(d => d.IdTabPrecoNavigation).WithMany(p => p.PrdSkuPrecos).HasForeignKey(d => d.IdTabPreco), "FK_PRD_SKU_PRECO_CD5D74FE");

        }
    }
}

/*
 * Maps PrdSkuPrecoStk onto LX_PRD.PRD_SKU_PRECO_STK in the same way: Configure sets the key,
 * single-column indexes, column names and SQL types, one database default, and two required
 * relationships to PrdRemarcacao and PrdTabelaPreco. No fill factor is given, so these indexes use
 * the server default.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdSkuPrecoStkMap : Microsoft.EntityFrameworkCore.IEntityTypeConfiguration<Beltaro.NeoX.Entity.PrdSkuPrecoStk>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Beltaro.NeoX.Entity.PrdSkuPrecoStk> builder)
        {
            builder.HasKey(e => e.IdPrdSkuPrecoStk).HasName("XPK_PRD_SKU_PRECO_STK");

            builder.ToTable("PRD_SKU_PRECO_STK", "LX_PRD");

            // These indexes cover the two foreign key columns, so lookups by remarcação or price
            // table, and the checks the database makes when a referenced row is deleted, can seek
            // instead of scan.
            builder.HasIndex(e => e.IdRemarcacao, "IX_ID_REMARCACAO");

            builder.HasIndex(e => e.IdTabPreco, "IX_ID_TAB_PRECO");

            builder.HasIndex(e => e.IdRemarcacao, "IX_PRD_SKU_PRECO_STK_ID_SKU_PRECO");

            builder.HasIndex(e => e.IdTabPreco, "IX_PRD_SKU_PRECO_STK_ID_TAB_PRECO");


            RelationalPropertyBuilderExtensions.HasColumnName<int>(builder.Property<int>(e => e.IdPrdSkuPrecoStk), "ID_PRD_SKU_PRECO_STK");

            RelationalPropertyBuilderExtensions.HasColumnName<int>(builder.Property<int>(e => e.IdBeltaro), "ID_BELTARO");

            RelationalPropertyBuilderExtensions.HasColumnName<int>(builder.Property<int>(e => e.IdRemarcacao), "ID_REMARCACAO");

            RelationalPropertyBuilderExtensions.HasColumnName<int>(builder.Property<int>(e => e.IdTabPreco), "ID_TAB_PRECO");

            // The column is nullable with a database default of 0, so a new row saved through EF
            // with null stores 0. numeric(8, 5) caps the value at 999.99999.
            RelationalPropertyBuilderExtensions.HasDefaultValueSql<decimal?>(RelationalPropertyBuilderExtensions.HasColumnName<decimal?>(RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(builder.Property<decimal?>(e => e.LimiteDesconto), "numeric(8, 5)"), "LIMITE_DESCONTO"), "((0))");

            // numeric(15, 3) allows 12 integer digits and 3 fractional ones, the same as
            // PrecoOriginal.
            RelationalPropertyBuilderExtensions.HasColumnName<decimal>(RelationalPropertyBuilderExtensions.HasColumnType<decimal>(builder.Property<decimal>(e => e.Preco), "numeric(15, 3)"), "PRECO");

            RelationalPropertyBuilderExtensions.HasColumnName<decimal>(RelationalPropertyBuilderExtensions.HasColumnType<decimal>(builder.Property<decimal>(e => e.PrecoOriginal), "numeric(15, 3)"), "PRECO_ORIGINAL");

            // Both foreign keys are non-nullable and use ClientSetNull, so neither constraint
            // cascades. Unlike PrdSkuPreco, deleting a PrdRemarcacao or PrdTabelaPreco that still
            // has rows here fails in the database until those rows are removed.
            RelationalForeignKeyBuilderExtensions.HasConstraintName<Beltaro.NeoX.Entity.PrdRemarcacao, Beltaro.NeoX.Entity.PrdSkuPrecoStk>(builder.HasOne<Beltaro.NeoX.Entity.PrdRemarcacao>(d => d.IdRemarcacaoNavigation).WithMany(p => p.PrdSkuPrecoStks).HasForeignKey(d => d.IdRemarcacao).OnDelete(DeleteBehavior.ClientSetNull), "FK_PRD_SKU_PRECO_STK_EB346A21");

            RelationalForeignKeyBuilderExtensions.HasConstraintName<Beltaro.NeoX.Entity.PrdTabelaPreco, Beltaro.NeoX.Entity.PrdSkuPrecoStk>(builder.HasOne(d => d.IdTabPrecoNavigation).WithMany(p => p.PrdSkuPrecoStks).HasForeignKey(d => d.IdTabPreco).OnDelete(DeleteBehavior.ClientSetNull), "FK_PRD_SKU_PRECO_STK_FEAF3702");

        }
    }
}

/*
 * Maps the LjvComissaoRegraProduto entity onto the LX_LJV.LJV_COMISSAO_REGRA_PRODUTO table for
 * Entity Framework Core. A single Configure call sets the key, table, indexes, column names, SQL
 * types, database defaults and foreign-key relationships. EF Core calls it while building the
 * model, so schema names and constraint names must match the existing database objects. Nothing
 * here runs per query.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvComissaoRegraProdutoMap : IEntityTypeConfiguration<LjvComissaoRegraProduto>
    {
        public void Configure(EntityTypeBuilder<LjvComissaoRegraProduto> builder)
        {
            // The key is given an explicit constraint name so generated schema and migrations use
            // the database's existing primary-key name instead of EF's default PK_ name.
            builder.HasKey(e => e.IdComissaoRegraProduto)
                .HasName("XPK_LJV_COMISSAO_REGRA_PRODUTO");

            builder.ToTable("LJV_COMISSAO_REGRA_PRODUTO", "LX_LJV");

            // Each foreign-key and lookup column gets its own single-column index, named to match
            // the database.
            builder.HasIndex(e => e.IdArtigo, "IX_ID_ARTIGO");

            builder.HasIndex(e => e.IdAtributo1, "IX_ID_ATRIBUTO_1");

            builder.HasIndex(e => e.IdAtributo2, "IX_ID_ATRIBUTO_2");

            builder.HasIndex(e => e.IdAtributo3, "IX_ID_ATRIBUTO_3");

            builder.HasIndex(e => e.IdAtributo4, "IX_ID_ATRIBUTO_4");

            builder.HasIndex(e => e.IdComissaoRegra, "IX_ID_COMISSAO_REGRA");

            builder.HasIndex(e => e.IdComissaoRegraVendedor, "IX_ID_COMISSAO_REGRA_VENDEDOR");

            builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

            builder.HasIndex(e => e.IdSku, "IX_ID_SKU");

            builder.HasIndex(e => e.IdVendedor, "IX_ID_VENDEDOR");

            // This unique index spans thirteen columns, so two rows may share a rule, product,
            // seller, attributes and store only if another listed column differs. For example, the
            // same combination is allowed twice when only DataAtivacao differs. DescRegraProduto,
            // DataDesativacao and the prize values are not part of the uniqueness.
            builder.HasIndex(e => new { e.IdComissaoRegra, e.IdSku, e.IdArtigo, e.LxFuncaoVendedor, e.IdVendedor, e.IdAtributo1, e.IdAtributo2, e.IdAtributo3, e.IdAtributo4, e.IdLoja, e.DataAtivacao, e.IdBeltaro, e.IdComissaoRegraVendedor }, "XAK1_LJV_COMISSAO_REGRA_PRODUTO")
                .IsUnique();

            builder.Property(e => e.IdComissaoRegraProduto).HasColumnName("ID_COMISSAO_REGRA_PRODUTO");

            // When the property holds its CLR default, EF leaves the column out of the INSERT and
            // SQL Server fills in getdate(). A value that is set explicitly is written as given.
            builder.Property(e => e.DataAtivacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_ATIVACAO")
                .HasDefaultValueSql("(getdate())");

            builder.Property(e => e.DataDesativacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_DESATIVACAO");

            // Maps to a non-Unicode varchar column of at most 60 characters, so characters outside
            // the column's code page may not round-trip.
            builder.Property(e => e.DescRegraProduto)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_REGRA_PRODUTO");

            builder.Property(e => e.IdArtigo).HasColumnName("ID_ARTIGO");

            builder.Property(e => e.IdAtributo1).HasColumnName("ID_ATRIBUTO_1");

            builder.Property(e => e.IdAtributo2).HasColumnName("ID_ATRIBUTO_2");

            builder.Property(e => e.IdAtributo3).HasColumnName("ID_ATRIBUTO_3");

            builder.Property(e => e.IdAtributo4).HasColumnName("ID_ATRIBUTO_4");

            builder.Property(e => e.IdComissaoRegra).HasColumnName("ID_COMISSAO_REGRA");

            builder.Property(e => e.IdComissaoRegraVendedor).HasColumnName("ID_COMISSAO_REGRA_VENDEDOR");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");

            builder.Property(e => e.IdSku).HasColumnName("ID_SKU");

            builder.Property(e => e.IdVendedor).HasColumnName("ID_VENDEDOR");

            // SQL Server supplies 1 only when EF omits the column on insert, which happens when
            // the property still holds its CLR default.
            builder.Property(e => e.LxFuncaoVendedor)
                .HasDefaultValueSql("((1))")
                .HasColumnName("LX_FUNCAO_VENDEDOR");

            // numeric(5, 2) keeps two decimal places and five digits in total, so the largest
            // magnitude it can hold is 999.99.
            builder.Property(e => e.PorcentagemPremio)
                .HasColumnType("numeric(5, 2)")
                .HasColumnName("PORCENTAGEM_PREMIO");

            // numeric(15, 2) allows thirteen integer digits and two decimals. When EF omits the
            // column on insert, the database stores 0.
            builder.Property(e => e.ValorPremio)
                .HasColumnType("numeric(15, 2)")
                .HasDefaultValueSql("((0))")
                .HasColumnName("VALOR_PREMIO");

            // The relationships only name the existing foreign-key constraints. No delete
            // behaviour is set here, so EF conventions decide cascading.
            builder.HasOne(d => d.IdArtigoNavigation)
                .WithMany(p => p.LjvComissaoRegraProdutos)
                .HasForeignKey(d => d.IdArtigo)
                .HasConstraintName("FK_LJV_COMISSAO_REGRA_D7B02A9F");

            // The four attribute keys each pair with a distinct inverse collection, which keeps
            // them as four separate relationships rather than one.
            builder.HasOne(d => d.IdAtributo1Navigation)
                .WithMany(p => p.LjvComissaoRegraProdutoIdAtributos1)
                .HasForeignKey(d => d.IdAtributo1)
                .HasConstraintName("FK_LJV_COMISSAO_REGRA_D00BEB48");

            builder.HasOne(d => d.IdAtributo2Navigation)
                .WithMany(p => p.LjvComissaoRegraProdutoIdAtributos2)
                .HasForeignKey(d => d.IdAtributo2)
                .HasConstraintName("FK_LJV_COMISSAO_REGRA_31726BF8");

            builder.HasOne(d => d.IdAtributo3Navigation)
                .WithMany(p => p.LjvComissaoRegraProdutoIdAtributos3)
                .HasForeignKey(d => d.IdAtributo3)
                .HasConstraintName("FK_LJV_COMISSAO_REGRA_1EACE1B6");

            builder.HasOne(d => d.IdAtributo4Navigation)
                .WithMany(p => p.LjvComissaoRegraProdutoIdAtributos4)
                .HasForeignKey(d => d.IdAtributo4)
                .HasConstraintName("FK_LJV_COMISSAO_REGRA_38507BF7");

            builder.HasOne(d => d.IdComissaoRegraNavigation)
                .WithMany(p => p.LjvComissaoRegraProdutos)
                .HasForeignKey(d => d.IdComissaoRegra)
                .HasConstraintName("FK_LJV_COMISSAO_REGRA_09C0D893");

            // This relationship links a product rule to a seller rule. IdComissaoRegraVendedor is
            // also part of the unique index above.
            builder.HasOne(d => d.IdComissaoRegraVendedorNavigation)
                .WithMany(p => p.LjvComissaoRegraProdutos)
                .HasForeignKey(d => d.IdComissaoRegraVendedor)
                .HasConstraintName("FK_LJV_COMISSAO_REGRA_1D6AA0B4");

            builder.HasOne(d => d.IdLojaNavigation)
                .WithMany(p => p.LjvComissaoRegraProdutos)
                .HasForeignKey(d => d.IdLoja)
                .HasConstraintName("FK_LJV_COMISSAO_REGRA_2B680CE9");

            builder.HasOne(d => d.IdSkuNavigation)
                .WithMany(p => p.LjvComissaoRegraProdutos)
                .HasForeignKey(d => d.IdSku)
                .HasConstraintName("FK_LJV_COMISSAO_REGRA_A0AC82A0");

            builder.HasOne(d => d.IdVendedorNavigation)
                .WithMany(p => p.LjvComissaoRegraProdutos)
                .HasForeignKey(d => d.IdVendedor)
                .HasConstraintName("FK_LJV_COMISSAO_REGRA_A9770B88");
        }
    }
}

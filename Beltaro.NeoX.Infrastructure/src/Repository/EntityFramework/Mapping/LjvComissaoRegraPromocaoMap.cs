/*
 * Maps the LjvComissaoRegraPromocao entity onto table LJV_COMISSAO_REGRA_PROMOCAO in schema LX_LJV
 * for Entity Framework Core. Configure names the primary key and the indexes, binds each
 * configured property to its column with SQL types and database defaults, and links the row to
 * three parent entities through named foreign keys. Without the explicit names, EF Core would make
 * up its own, such as PK_ followed by the table name.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvComissaoRegraPromocaoMap : IEntityTypeConfiguration<LjvComissaoRegraPromocao>
    {
        public void Configure(EntityTypeBuilder<LjvComissaoRegraPromocao> builder)
        {

            builder.HasKey(e => e.IdComissaoRegraPromocao)
            .HasName("XPK_LJV_COMISSAO_REGRA_PROMOCAO");

            builder.ToTable("LJV_COMISSAO_REGRA_PROMOCAO", "LX_LJV");

            // There are single-column indexes on each reference column. ID_PROMOCAO is indexed
            // even though this mapping declares no relationship for it.
            builder.HasIndex(e => e.IdComissaoRegra, "IX_ID_COMISSAO_REGRA");

            builder.HasIndex(e => e.IdComissaoRegraVendedor, "IX_ID_COMISSAO_REGRA_VENDEDOR");

            builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

            builder.HasIndex(e => e.IdPromocao, "IX_ID_PROMOCAO");

            // At most one row per rule, promotion, seller function, store, activation time,
            // ID_BELTARO and seller rule. Because DATA_ATIVACAO is part of the key, the same
            // combination can be stored again under a different activation time.
            builder.HasIndex(e => new { e.IdComissaoRegra, e.IdPromocao, e.LxFuncaoVendedor, e.IdLoja, e.DataAtivacao, e.IdBeltaro, e.IdComissaoRegraVendedor }, "XAK1_LJV_COMISSAO_REGRA_PROMOCAO")
                .IsUnique();

            builder.Property(e => e.IdComissaoRegraPromocao)
                .HasColumnName("ID_COMISSAO_REGRA_PROMOCAO");

            // numeric(5, 2) keeps two decimals and at most three integer digits, so 999.99 is the
            // largest value and 1000 does not fit the column.
            builder.Property(e => e.ComissaoBase)
                .HasColumnType("numeric(5, 2)")
                .HasColumnName("COMISSAO_BASE");

            // If DataAtivacao is still at its CLR default on insert, EF Core leaves the column out
            // and SQL Server stores getdate(). That server time then becomes part of the unique
            // key above.
            builder.Property(e => e.DataAtivacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_ATIVACAO")
                .HasDefaultValueSql("(getdate())");

            builder.Property(e => e.DataDesativacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_DESATIVACAO");

            // Stored as varchar(60). Text longer than 60 characters does not fit, and characters
            // outside the column's code page are not kept as Unicode.
            builder.Property(e => e.DescRegraPromocao)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_REGRA_PROMOCAO");

            builder.Property(e => e.IdComissaoRegra)
                .HasColumnName("ID_COMISSAO_REGRA");

            builder.Property(e => e.IdComissaoRegraVendedor)
                .HasColumnName("ID_COMISSAO_REGRA_VENDEDOR");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdLoja)
                .HasColumnName("ID_LOJA");

            builder.Property(e => e.IdPromocao)
                .HasColumnName("ID_PROMOCAO");

            // The same insert rule as DataAtivacao applies here: a CLR default value lets the
            // database store 1.
            builder.Property(e => e.LxFuncaoVendedor)
                .HasDefaultValueSql("((1))")
                .HasColumnName("LX_FUNCAO_VENDEDOR");

            // Each HasOne pairs a reference navigation with the parent's LjvComissaoRegraPromocaos
            // collection, so EF Core fixes up both sides when the entities are tracked together.
            builder.HasOne(d => d.IdComissaoRegraNavigation).WithMany(p => p.LjvComissaoRegraPromocaos)
                .HasForeignKey(d => d.IdComissaoRegra)
                .HasConstraintName("FK_LJV_COMISSAO_REGRA_555C1B14");

            builder.HasOne(d => d.IdComissaoRegraVendedorNavigation).WithMany(p => p.LjvComissaoRegraPromocaos)
                .HasForeignKey(d => d.IdComissaoRegraVendedor)
                .HasConstraintName("FK_LJV_COMISSAO_REGRA_C71FEFD2");

            builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.LjvComissaoRegraPromocaos)
                .HasForeignKey(d => d.IdLoja)
                .HasConstraintName("FK_LJV_COMISSAO_REGRA_FCFE56BB");
        }

    }
}

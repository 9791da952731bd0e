/*
 * Maps the commission period detail entity onto the SQL Server table LJV_COMISSAO_PERIODO_DETALHE
 * in schema LX_LJV, fixing its key, column names, types, defaults, indexes and foreign keys to
 * existing database object names. Entity Framework Core runs Configure once when this
 * configuration is applied during model building, and the resulting model is used for every query
 * and save of the entity.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Keeps all database-facing details for the entity out of the entity class, so renaming a property
/// here changes only the mapping and never the physical column name.
/// </summary>
public class LjvComissaoPeriodoDetalheMap : IEntityTypeConfiguration<LjvComissaoPeriodoDetalhe>
{
    public void Configure(EntityTypeBuilder<LjvComissaoPeriodoDetalhe> builder)
    {
        // The key name is given explicitly so that migrations or model comparison match the
        // existing primary key constraint instead of inventing a conventional name.
        builder.HasKey(e => e.IdComissaoPeriodoDetalhe).HasName("XPK_LJV_COMISSAO_PERIODO_DETALHE");

        builder.ToTable("LJV_COMISSAO_PERIODO_DETALHE", "LX_LJV");

        // Each foreign-key column gets its own single-column index, named to match the database,
        // which serves joins from the detail rows to each related table.
        builder.HasIndex(e => e.IdComissaoPeriodoLoja, "IX_ID_COMISSAO_PERIODO_LOJA");

        builder.HasIndex(e => e.IdComissaoRegra, "IX_ID_COMISSAO_REGRA");

        builder.HasIndex(e => e.IdComissaoRegraMetaSuperar, "IX_ID_COMISSAO_REGRA_META_SUPERAR");

        builder.HasIndex(e => e.IdComissaoRegraOperacao, "IX_ID_COMISSAO_REGRA_OPERACAO");

        builder.HasIndex(e => e.IdComissaoRegraProduto, "IX_ID_COMISSAO_REGRA_PRODUTO");

        builder.HasIndex(e => e.IdComissaoRegraPromocao, "IX_ID_COMISSAO_REGRA_PROMOCAO");

        builder.HasIndex(e => e.IdComissaoRegraTipoPgto, "IX_ID_COMISSAO_REGRA_TIPO_PGTO");

        builder.HasIndex(e => e.IdComissaoRegraVendedor, "IX_ID_COMISSAO_REGRA_VENDEDOR");

        builder.HasIndex(e => e.IdMetaCenario, "IX_ID_META_CENARIO");

        builder.HasIndex(e => e.IdVendedor, "IX_ID_VENDEDOR");

        // The composite index spans the seller, function, process type, period-store, daily-goal
        // date, scenario, each rule reference and IdBeltaro. It is not declared unique here, so
        // Entity Framework will not enforce uniqueness across these columns. A fill factor of 80
        // leaves about 20 percent free space on each leaf page when the index is built, which
        // reduces page splits as rows are inserted.
        builder.HasIndex(e => new { e.IdVendedor, e.LxFuncaoVendedor, e.LxComissaoProcessoTipo, e.IdComissaoPeriodoLoja, e.DataMetaDiaria, e.IdMetaCenario, e.IdComissaoRegra, e.IdComissaoRegraOperacao, e.IdComissaoRegraProduto, e.IdComissaoRegraPromocao, e.IdComissaoRegraTipoPgto, e.IdComissaoRegraVendedor, e.IdBeltaro, e.IdComissaoRegraMetaSuperar }, "XAK1_LJV_COMISSAO_PERIODO_DETALHE").HasFillFactor(80);

        builder.Property(e => e.IdComissaoPeriodoDetalhe).HasColumnName("ID_COMISSAO_PERIODO_DETALHE");
        builder.Property(e => e.CupomQtdeProcessado).HasColumnName("CUPOM_QTDE_PROCESSADO");
        // With a SQL default, Entity Framework omits the column on insert while the property still
        // holds its CLR default, so the database stamps the current server time.
        builder.Property(e => e.DataMetaDiaria)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("DATA_META_DIARIA");
        // IsUnicode(false) with a length of 60 makes this varchar(60), so text longer than 60
        // characters or characters outside the column's code page cannot be stored as given.
        builder.Property(e => e.DescRegra)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_REGRA");
        builder.Property(e => e.IdComissaoPeriodoLoja).HasColumnName("ID_COMISSAO_PERIODO_LOJA");
        builder.Property(e => e.IdComissaoRegra).HasColumnName("ID_COMISSAO_REGRA");
        builder.Property(e => e.IdComissaoRegraMetaSuperar).HasColumnName("ID_COMISSAO_REGRA_META_SUPERAR");
        builder.Property(e => e.IdComissaoRegraOperacao).HasColumnName("ID_COMISSAO_REGRA_OPERACAO");
        builder.Property(e => e.IdComissaoRegraProduto).HasColumnName("ID_COMISSAO_REGRA_PRODUTO");
        builder.Property(e => e.IdComissaoRegraPromocao).HasColumnName("ID_COMISSAO_REGRA_PROMOCAO");
        builder.Property(e => e.IdComissaoRegraTipoPgto).HasColumnName("ID_COMISSAO_REGRA_TIPO_PGTO");
        builder.Property(e => e.IdComissaoRegraVendedor).HasColumnName("ID_COMISSAO_REGRA_VENDEDOR");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdMetaCenario).HasColumnName("ID_META_CENARIO");
        builder.Property(e => e.IdVendedor).HasColumnName("ID_VENDEDOR");
        builder.Property(e => e.LxComissaoProcessoTipo).HasColumnName("LX_COMISSAO_PROCESSO_TIPO");
        // On insert, a property left at its CLR default is omitted, and the database writes 1
        // instead.
        builder.Property(e => e.LxFuncaoVendedor)
            .HasDefaultValueSql("((1))")
            .HasColumnName("LX_FUNCAO_VENDEDOR");
        builder.Property(e => e.ObsDetalhe)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("OBS_DETALHE");
        // numeric(5, 2) holds at most 999.99, so a rate of 12.5 is stored as 12.50, and a third
        // decimal place is rounded away.
        builder.Property(e => e.PorcentagemComissao)
            .HasColumnType("numeric(5, 2)")
            .HasColumnName("PORCENTAGEM_COMISSAO");
        // numeric(14, 2) allows twelve integer digits and two decimals, up to 999999999999.99; the
        // same precision is used for the commission value and the period goal below.
        builder.Property(e => e.ValorBaseComissao)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_BASE_COMISSAO");
        builder.Property(e => e.ValorComissao)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_COMISSAO");
        builder.Property(e => e.ValorMetaPeriodo)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_META_PERIODO");

        // Each relationship pairs a navigation with the collection LjvComissaoPeriodoDetalhes on
        // the principal type and reuses the existing constraint name.
        builder.HasOne(d => d.IdComissaoPeriodoLojaNavigation).WithMany(p => p.LjvComissaoPeriodoDetalhes)
            .HasForeignKey(d => d.IdComissaoPeriodoLoja)
            .HasConstraintName("FK_LJV_COMISSAO_PERIO_1FC0D923");

        builder.HasOne(d => d.IdComissaoRegraNavigation).WithMany(p => p.LjvComissaoPeriodoDetalhes)
            .HasForeignKey(d => d.IdComissaoRegra)
            .HasConstraintName("FK_LJV_COMISSAO_PERIO_A483F9E9");

        builder.HasOne(d => d.IdComissaoRegraMetaSuperarNavigation).WithMany(p => p.LjvComissaoPeriodoDetalhes)
            .HasForeignKey(d => d.IdComissaoRegraMetaSuperar)
            .HasConstraintName("FK_LJV_COMISSAO_PERIO_7DBD57C5");

        builder.HasOne(d => d.IdComissaoRegraOperacaoNavigation).WithMany(p => p.LjvComissaoPeriodoDetalhes)
            .HasForeignKey(d => d.IdComissaoRegraOperacao)
            .HasConstraintName("FK_LJV_COMISSAO_PERIO_C87E6C5C");

        builder.HasOne(d => d.IdComissaoRegraProdutoNavigation).WithMany(p => p.LjvComissaoPeriodoDetalhes)
            .HasForeignKey(d => d.IdComissaoRegraProduto)
            .HasConstraintName("FK_LJV_COMISSAO_PERIO_B39E2CDB");

        builder.HasOne(d => d.IdComissaoRegraPromocaoNavigation).WithMany(p => p.LjvComissaoPeriodoDetalhes)
            .HasForeignKey(d => d.IdComissaoRegraPromocao)
            .HasConstraintName("FK_LJV_COMISSAO_PERIO_1DA7095D");

        builder.HasOne(d => d.IdComissaoRegraTipoPgtoNavigation).WithMany(p => p.LjvComissaoPeriodoDetalhes)
            .HasForeignKey(d => d.IdComissaoRegraTipoPgto)
            .HasConstraintName("FK_LJV_COMISSAO_PERIO_689A25E0");

        builder.HasOne(d => d.IdComissaoRegraVendedorNavigation).WithMany(p => p.LjvComissaoPeriodoDetalhes)
            .HasForeignKey(d => d.IdComissaoRegraVendedor)
            .HasConstraintName("FK_LJV_COMISSAO_PERIO_6CAB235C");

        builder.HasOne(d => d.IdMetaCenarioNavigation).WithMany(p => p.LjvComissaoPeriodoDetalhes)
            .HasForeignKey(d => d.IdMetaCenario)
            .HasConstraintName("FK_LJV_COMISSAO_PERIO_7FF37761");

        // ClientSetNull means deleting a tracked seller makes Entity Framework null IdVendedor on
        // loaded detail rows, while the database constraint gets no cascade action.
        builder.HasOne(d => d.IdVendedorNavigation).WithMany(p => p.LjvComissaoPeriodoDetalhes)
            .HasForeignKey(d => d.IdVendedor)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_COMISSAO_PERIO_EC95578D");
    }
}

/*
 * Maps the PrdSkuRemarcacao entity onto table PRD_SKU_REMARCACAO in schema LX_PRD, setting its
 * named key, four indexes, column names, decimal precision, database defaults and four foreign-key
 * relationships. EF Core runs Configure while building the model, so these settings shape
 * generated SQL and migrations rather than individual queries.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdSkuRemarcacaoMap : IEntityTypeConfiguration<PrdSkuRemarcacao>
{
    public void Configure(EntityTypeBuilder<PrdSkuRemarcacao> builder)
    {
        builder.HasKey(e => e.IdPrdSkuRemarcacao)
            .HasName("XPK_PRD_SKU_REMARCACAO");

        builder.ToTable("PRD_SKU_REMARCACAO", "LX_PRD");

        builder.HasIndex(e => e.IdArtigo, "IX_ID_ARTIGO");

        builder.HasIndex(e => e.IdRemarcacao, "IX_ID_REMARCACAO");

        // Fill factor 95 is a SQL Server setting that leaves about 5% free space on each leaf page
        // of this index and the next one.
        builder.HasIndex(e => e.IdSku, "IX_ID_SKU")
            .HasFillFactor(95);

        builder.HasIndex(e => e.IdSkuMenor, "IX_ID_SKU_MENOR")
            .HasFillFactor(95);

        builder.Property(e => e.IdPrdSkuRemarcacao).HasColumnName("ID_PRD_SKU_REMARCACAO");
        builder.Property(e => e.BloqTabelaPreco).HasColumnName("BLOQ_TABELA_PRECO");

        // numeric(13, 10) keeps 10 decimal places and only 3 integer digits, so the factor tops
        // out at 999.9999999999. The 0 default applies when EF Core leaves the column out of an
        // INSERT.
        builder.Property(e => e.FatorPrecoTabela)
            .HasColumnType("numeric(13, 10)")
            .HasColumnName("FATOR_PRECO_TABELA")
            .HasDefaultValueSql("((0))");

        builder.Property(e => e.IdArtigo).HasColumnName("ID_ARTIGO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdRemarcacao).HasColumnName("ID_REMARCACAO");
        builder.Property(e => e.IdSku).HasColumnName("ID_SKU");
        builder.Property(e => e.IdSkuMenor).HasColumnName("ID_SKU_MENOR");

        // numeric(15, 3), here and in the three price columns below, allows at most
        // 999999999999.999.
        builder.Property(e => e.Preco)
            .HasColumnType("numeric(15, 3)")
            .HasColumnName("PRECO");

        builder.Property(e => e.PrecoAnterior)
            .HasColumnType("numeric(15, 3)")
            .HasColumnName("PRECO_ANTERIOR");

        builder.Property(e => e.PrecoOriginal)
            .HasColumnType("numeric(15, 3)")
            .HasColumnName("PRECO_ORIGINAL");

        builder.Property(e => e.PrecoOriginalAnterior)
            .HasColumnType("numeric(15, 3)")
            .HasColumnName("PRECO_ORIGINAL_ANTERIOR");

        builder.Property(e => e.LimiteDesconto)
            .HasColumnType("numeric(8, 5)")
            .HasColumnName("LIMITE_DESCONTO");

        // Because a database default is set, EF Core omits a Markup left at its CLR default on
        // insert, and the row is stored with 1.
        builder.Property(e => e.Markup)
            .HasColumnType("numeric(8, 2)")
            .HasColumnName("MARKUP")
            .HasDefaultValueSql("((1))");

        // ClientSetNull nulls IdArtigo only on tracked rows when the article is deleted. The three
        // relationships below give no OnDelete and follow EF Core's convention.
        builder.HasOne(d => d.IdArtigoNavigation)
            .WithMany(p => p.PrdSkuRemarcacaos)
            .HasForeignKey(d => d.IdArtigo)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_SKU_REMARCACAO_3F66B7DB");

        builder.HasOne(d => d.IdRemarcacaoNavigation)
            .WithMany(p => p.PrdSkuRemarcacaos)
            .HasForeignKey(d => d.IdRemarcacao)
            .HasConstraintName("FK_PRD_SKU_REMARCACAO_448941DA");

        builder.HasOne(d => d.IdSkuNavigation)
            .WithMany(p => p.PrdSkuRemarcacaoIdSkus)
            .HasForeignKey(d => d.IdSku)
            .HasConstraintName("FK_PRD_SKU_REMARCACAO_5A7B6633");

        builder.HasOne(d => d.IdSkuMenorNavigation)
            .WithMany(p => p.PrdSkuRemarcacaoSkuMenores)
            .HasForeignKey(d => d.IdSkuMenor)
            .HasConstraintName("FK_PRD_SKU_REMARCACAO_52D63170");
    }
}

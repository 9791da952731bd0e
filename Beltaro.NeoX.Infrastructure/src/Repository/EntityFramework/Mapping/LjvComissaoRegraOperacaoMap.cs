/*
 * Configures how EF Core maps LjvComissaoRegraOperacao to table LJV_COMISSAO_REGRA_OPERACAO in
 * schema LX_LJV. Each row points to a rule, a rule-vendor row, a store and a sale operation
 * through four foreign keys, each backed by its own index. A seven-column unique index keeps rows
 * distinct per combination, and defaults fill DataAtivacao and LxFuncaoVendedor.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvComissaoRegraOperacaoMap : IEntityTypeConfiguration<LjvComissaoRegraOperacao>
{
    public void Configure(EntityTypeBuilder<LjvComissaoRegraOperacao> builder)
    {
        builder.HasKey(e => e.IdComissaoRegraOperacao).HasName("XPK_LJV_COMISSAO_REGRA_OPERACAO");

        builder.ToTable("LJV_COMISSAO_REGRA_OPERACAO", "LX_LJV");

        builder.HasIndex(e => e.IdComissaoRegra, "IX_ID_COMISSAO_REGRA");

        builder.HasIndex(e => e.IdComissaoRegraVendedor, "IX_ID_COMISSAO_REGRA_VENDEDOR");

        builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

        builder.HasIndex(e => e.IdOperacaoVenda, "IX_ID_OPERACAO_VENDA");

        // The database rejects a second row matching all seven values, so the same operation and
        // store can repeat for a rule only with a different vendor function, activation time,
        // IdBeltaro or rule-vendor row.
        builder.HasIndex(e => new { e.IdComissaoRegra, e.IdOperacaoVenda, e.LxFuncaoVendedor, e.IdLoja, e.DataAtivacao, e.IdBeltaro, e.IdComissaoRegraVendedor }, "XAK1_LJV_COMISSAO_REGRA_OPERACAO").IsUnique();

        builder.Property(e => e.IdComissaoRegraOperacao).HasColumnName("ID_COMISSAO_REGRA_OPERACAO");

        // No default is set, so ComissaoBase is written as given; numeric(5, 2) limits it to
        // ±999.99.
        builder.Property(e => e.ComissaoBase)
            .HasColumnType("numeric(5, 2)")
            .HasColumnName("COMISSAO_BASE");

        builder.Property(e => e.DataAtivacao)
            .HasColumnType("datetime")
            .HasDefaultValueSql("(getdate())")
            .HasColumnName("DATA_ATIVACAO");

        builder.Property(e => e.DataDesativacao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_DESATIVACAO");

        // Stored as varchar(60); text over 60 characters fails on save.
        builder.Property(e => e.DescRegraOperacao)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_REGRA_OPERACAO");

        builder.Property(e => e.IdComissaoRegra).HasColumnName("ID_COMISSAO_REGRA");

        builder.Property(e => e.IdComissaoRegraVendedor).HasColumnName("ID_COMISSAO_REGRA_VENDEDOR");

        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");

        builder.Property(e => e.IdOperacaoVenda).HasColumnName("ID_OPERACAO_VENDA");

        // A value equal to the type's CLR default is not sent, so the database fills 1.
        builder.Property(e => e.LxFuncaoVendedor)
            .HasDefaultValueSql("((1))")
            .HasColumnName("LX_FUNCAO_VENDEDOR");

        builder.HasOne(d => d.IdComissaoRegraNavigation).WithMany(p => p.LjvComissaoRegraOperacaos)
            .HasForeignKey(d => d.IdComissaoRegra)
            .HasConstraintName("FK_LJV_COMISSAO_REGRA_EBB30A52");

        builder.HasOne(d => d.IdComissaoRegraVendedorNavigation).WithMany(p => p.LjvComissaoRegraOperacaos)
            .HasForeignKey(d => d.IdComissaoRegraVendedor)
            .HasConstraintName("FK_LJV_COMISSAO_REGRA_E25A8A5D");

        builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.LjvComissaoRegraOperacaos)
            .HasForeignKey(d => d.IdLoja)
            .HasConstraintName("FK_LJV_COMISSAO_REGRA_AD84E9FA");

        // Only this relation uses ClientSetNull: deleting a tracked operation nulls
        // IdOperacaoVenda on loaded rows, while the other three follow EF's convention.
        builder.HasOne(d => d.IdOperacaoVendaNavigation).WithMany(p => p.LjvComissaoRegraOperacaos)
            .HasForeignKey(d => d.IdOperacaoVenda)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_COMISSAO_REGRA_D87B71D5");
    }
}

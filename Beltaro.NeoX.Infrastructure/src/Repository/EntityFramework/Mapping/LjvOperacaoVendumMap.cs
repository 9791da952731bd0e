/*
 * Maps the LjvOperacaoVenda entity onto table LJV_OPERACAO_VENDA in schema LX_LJV for Entity
 * Framework Core. It sets the column names, types, lengths and defaults, three named indexes, and
 * three many-to-one relationships. EF Core calls Configure while it builds the model, and the
 * final OnConfigurePartial call lets another part of this partial class change any setting made
 * above.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public partial class LjvOperacaoVendumMap : IEntityTypeConfiguration<LjvOperacaoVenda>
{
    public void Configure(EntityTypeBuilder<LjvOperacaoVenda> builder)
    {
        // The key has no ValueGeneratedNever, so EF Core's key convention decides whether the
        // database generates IdOperacaoVenda.
        builder.HasKey(e => e.IdOperacaoVenda).HasName("XPK_LJV_OPERACAO_VENDA");

        builder.ToTable("LJV_OPERACAO_VENDA", "LX_LJV");

        // Each foreign key column gets an index with an explicit name rather than one made up by
        // convention.
        builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

        builder.HasIndex(e => e.IdMelraviaFiltro, "IX_ID_MELRAVIA_FILTRO");

        builder.HasIndex(e => e.IdTabPreco, "IX_ID_TAB_PRECO");

        builder.Property(e => e.IdOperacaoVenda).HasColumnName("ID_OPERACAO_VENDA");
        builder.Property(e => e.ClienteObrigatorio).HasColumnName("CLIENTE_OBRIGATORIO");
        // IsUnicode(false) together with HasMaxLength gives a non-Unicode column of at most 10
        // characters.
        builder.Property(e => e.CodOperacao)
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("COD_OPERACAO");
        builder.Property(e => e.DataAtivar)
            .HasColumnType("datetime")
            .HasColumnName("DATA_ATIVAR");
        builder.Property(e => e.DataDesativar)
            .HasColumnType("datetime")
            .HasColumnName("DATA_DESATIVAR");
        builder.Property(e => e.DescNaturezaOperacao)
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("DESC_NATUREZA_OPERACAO");
        // IsRequired makes DESC_OPERACAO a NOT NULL column, so a null description cannot be
        // stored.
        builder.Property(e => e.DescOperacao)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_OPERACAO");
        // numeric(5, 2) holds five digits, two of them after the point, so the largest value is
        // 999.99. The same holds for both limit columns below. The database supplies zero when an
        // insert leaves the column out.
        builder.Property(e => e.DescontoOperacao)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(5, 2)")
            .HasColumnName("DESCONTO_OPERACAO");
        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
        builder.Property(e => e.IdMelraviaFiltro).HasColumnName("ID_MELRAVIA_FILTRO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdTabPreco).HasColumnName("ID_TAB_PRECO");
        builder.Property(e => e.LimiteDesconto)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(5, 2)")
            .HasColumnName("LIMITE_DESCONTO");
        builder.Property(e => e.LimiteDescontoGerente)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(5, 2)")
            .HasColumnName("LIMITE_DESCONTO_GERENTE");
        builder.Property(e => e.PgtoPersonalizado).HasColumnName("PGTO_PERSONALIZADO");

        // With ClientSetNull, EF Core sets IdBandeiraRede to null on tracked operations when their
        // BandeiraRede is deleted, and it configures no cascade in the database.
        builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.LjvOperacaoVenda)
            .HasForeignKey(d => d.IdBandeiraRede)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_OPERACAO_VENDA_85AA6428");

        // No delete behaviour is given, so Entity Framework Core applies its convention based on
        // whether IdMelraviaFiltro is nullable.
        builder.HasOne(d => d.IdMelraviaFiltroNavigation).WithMany(p => p.LjvOperacaoVenda)
            .HasForeignKey(d => d.IdMelraviaFiltro)
            .HasConstraintName("FK_LJV_OPERACAO_VENDA_188AED8C");

        builder.HasOne(d => d.IdTabPrecoNavigation).WithMany(p => p.LjvOperacaoVenda)
            .HasForeignKey(d => d.IdTabPreco)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_OPERACAO_VENDA_CBF5875D");

        OnConfigurePartial(builder);
    }

    /// <summary>
    /// If no other part of the class implements this method, the call above does nothing.
    /// </summary>
    partial void OnConfigurePartial(EntityTypeBuilder<LjvOperacaoVenda> builder);
}

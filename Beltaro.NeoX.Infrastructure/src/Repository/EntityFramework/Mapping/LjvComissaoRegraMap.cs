/*
 * Configures how EF Core maps LjvComissaoRegra to table LJV_COMISSAO_REGRA in schema LX_LJV,
 * setting its key, lookup and unique indexes, column names and types, database defaults, and two
 * foreign-key relations. The settings take effect once this configuration is applied while the
 * model is built.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvComissaoRegraMap : IEntityTypeConfiguration<LjvComissaoRegra>
{
    public void Configure(EntityTypeBuilder<LjvComissaoRegra> builder)
    {
        builder.HasKey(e => e.IdComissaoRegra).HasName("XPK_LJV_COMISSAO_REGRA");

        builder.ToTable("LJV_COMISSAO_REGRA", "LX_LJV");

        builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

        builder.HasIndex(e => e.IdMelraviaFiltro, "IX_ID_MELRAVIA_FILTRO");

        // The database rejects a save that repeats all five of these values, so two rules named
        // alike under the same filter, network and IdBeltaro can coexist only with different
        // DataAtivacao values.
        builder.HasIndex(e => new { e.IdMelraviaFiltro, e.IdBandeiraRede, e.NomeRegra, e.DataAtivacao, e.IdBeltaro }, "XAK1_LJV_COMISSAO_REGRA").IsUnique();

        builder.Property(e => e.IdComissaoRegra).HasColumnName("ID_COMISSAO_REGRA");

        // If DataAtivacao still holds its CLR default on insert, EF omits the column and SQL
        // Server stores getdate().
        builder.Property(e => e.DataAtivacao)
            .HasColumnType("datetime")
            .HasDefaultValueSql("(getdate())")
            .HasColumnName("DATA_ATIVACAO");

        builder.Property(e => e.DataDesativacao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_DESATIVACAO");

        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");

        builder.Property(e => e.IdMelraviaFiltro).HasColumnName("ID_MELRAVIA_FILTRO");

        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        builder.Property(e => e.IndicaVariacaoOperacao).HasColumnName("INDICA_VARIACAO_OPERACAO");

        builder.Property(e => e.IndicaVariacaoProduto).HasColumnName("INDICA_VARIACAO_PRODUTO");

        builder.Property(e => e.IndicaVariacaoPromocao).HasColumnName("INDICA_VARIACAO_PROMOCAO");

        builder.Property(e => e.IndicaVariacaoTipoPgto).HasColumnName("INDICA_VARIACAO_TIPO_PGTO");

        // EF skips a value equal to the property type's default, such as 0 for a non-nullable int,
        // so the row gets 1 instead.
        builder.Property(e => e.LxTipoComissao)
            .HasDefaultValueSql("((1))")
            .HasColumnName("LX_TIPO_COMISSAO");

        // Stored as varchar(60); longer text fails on save.
        builder.Property(e => e.NomeRegra)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("NOME_REGRA");

        // With ClientSetNull, deleting a tracked principal sets IdBandeiraRede to null only on
        // loaded rules; the database itself does not cascade.
        builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.LjvComissaoRegras)
            .HasForeignKey(d => d.IdBandeiraRede)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_COMISSAO_REGRA_86D48272");

        builder.HasOne(d => d.IdMelraviaFiltroNavigation).WithMany(p => p.LjvComissaoRegras)
            .HasForeignKey(d => d.IdMelraviaFiltro)
            .HasConstraintName("FK_LJV_COMISSAO_REGRA_AEE7D053");
    }
}

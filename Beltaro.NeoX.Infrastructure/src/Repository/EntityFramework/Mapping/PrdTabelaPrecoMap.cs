/*
 * Maps the PrdTabelaPreco entity onto the PRD_TABELA_PRECO table in the LX_PRD schema through EF
 * Core's fluent configuration. Configure names the primary key and the indexes, and sets column
 * names, types, lengths and database defaults. It also wires seven many-to-one relationships. Four
 * of them point back at this same table, so each row can reference other rows through
 * IdTabPrecoBase, IdTabPrecoCusto, PrdTabelaPrecoIdTabPreco and PrdTabelaPrecoIdTabPreco1.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdTabelaPrecoMap : IEntityTypeConfiguration<PrdTabelaPreco>
{
    public void Configure(EntityTypeBuilder<PrdTabelaPreco> builder)
    {
        // HasName sets the name of the primary key constraint, so the model uses
        // XPK_PRD_TABELA_PRECO instead of EF's generated PK_ name.
        builder.HasKey(e => e.IdTabPreco).HasName("XPK_PRD_TABELA_PRECO");

        builder.ToTable("PRD_TABELA_PRECO", "LX_PRD");

        // Each single-column index here covers one of the foreign-key columns wired at the end of
        // Configure, under an explicit name instead of a generated one.
        builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

        builder.HasIndex(e => e.IdGrupoTabPreco, "IX_ID_GRUPO_TAB_PRECO");

        builder.HasIndex(e => e.IdMoedaIndicador, "IX_ID_MOEDA_INDICADOR");

        builder.HasIndex(e => e.IdTabPrecoBase, "IX_ID_TAB_PRECO_BASE");

        builder.HasIndex(e => e.IdTabPrecoCusto, "IX_ID_TAB_PRECO_CUSTO");

        builder.HasIndex(e => e.PrdTabelaPrecoIdTabPreco, "IX_PRD_TABELA_PRECO_ID_TAB_PRECO");

        builder.HasIndex(e => e.PrdTabelaPrecoIdTabPreco1, "IX_PRD_TABELA_PRECO_ID_TAB_PRECO1");
        
        // Composite index leading with IdBeltaro and CodTabelaPreco; keep the column order, since
        // only queries filtering on the leading columns can seek on it.
        builder
            .HasIndex(e => new { e.IdBeltaro, e.CodTabelaPreco, e.IdTabPreco }, "XIE_1_PRD_TABELA_PRECO");

        builder.Property(e => e.IdTabPreco).HasColumnName("ID_TAB_PRECO");

        // IsUnicode(false) with HasMaxLength(15) gives a non-Unicode column limited to 15
        // characters, and IsRequired makes it NOT NULL. EF itself neither trims nor checks the
        // length.
        builder
            .Property(e => e.CodTabelaPreco)
            .IsRequired()
            .HasMaxLength(15)
            .IsUnicode(false)
            .HasColumnName("COD_TABELA_PRECO");

        builder
            .Property(e => e.DataCriacao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_CRIACAO");

        builder
            .Property(e => e.DescTabelaPreco)
            .IsRequired()
            .HasMaxLength(25)
            .IsUnicode(false)
            .HasColumnName("DESC_TABELA_PRECO");

        // numeric(13, 10) keeps 10 decimal places and 3 integer digits, so 1.25 is stored as
        // 1.2500000000 and magnitudes stay below 1000. The database default 0 applies only when EF
        // leaves the column out on insert, which it does while the property holds its CLR default.
        builder
            .Property(e => e.FatorPrecoTabOrigem)
            .HasColumnType("numeric(13, 10)")
            .HasDefaultValueSql("((0))")
            .HasColumnName("FATOR_PRECO_TAB_ORIGEM");

        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");

        builder.Property(e => e.IdGrupoTabPreco).HasColumnName("ID_GRUPO_TAB_PRECO");

        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        builder.Property(e => e.IdMoedaIndicador).HasColumnName("ID_MOEDA_INDICADOR");

        builder.Property(e => e.IdTabPrecoBase).HasColumnName("ID_TAB_PRECO_BASE");

        builder.Property(e => e.IdTabPrecoCusto).HasColumnName("ID_TAB_PRECO_CUSTO");

        builder.Property(e => e.Inativo).HasColumnName("INATIVO");

        // Because a database default is configured, an insert with LxTipoPreco at its CLR default
        // is sent without the column and the row gets 1. That CLR default value therefore cannot
        // be inserted as such.
        builder
            .Property(e => e.LxTipoPreco)
            .HasDefaultValueSql("((1))")
            .HasColumnName("LX_TIPO_PRECO");

        // numeric(8, 2) allows six integer digits and two decimals, up to 999999.99. The default 1
        // follows the same CLR-default rule as LxTipoPreco.
        builder
            .Property(e => e.MarkupPadrao)
            .HasColumnType("numeric(8, 2)")
            .HasDefaultValueSql("((1))")
            .HasColumnName("MARKUP_PADRAO");

        // No maximum length is set, so OBS maps to the provider's unbounded non-Unicode string
        // type.
        builder.Property(e => e.Obs).IsUnicode(false).HasColumnName("OBS");

        builder.Property(e => e.PrdTabelaPrecoIdTabPreco).HasColumnName("PRD_TABELA_PRECO_ID_TAB_PRECO");

        builder.Property(e => e.PrdTabelaPrecoIdTabPreco1).HasColumnName("PRD_TABELA_PRECO_ID_TAB_PRECO1");
        
        builder.Property(e => e.CodigoTabelaPrecoAlternativo).HasColumnName("COD_TABELA_PRECO_ALTERNATIVO");
        
        builder.Property(e => e.IdTabPrecoExterno).HasColumnName("ID_TAB_PRECO_EXTERNO");

        // This relationship and the four self-references below set no OnDelete, so they keep EF's
        // default, which depends on whether the foreign key property is nullable.
        builder
            .HasOne(d => d.IdBandeiraRedeNavigation)
            .WithMany(p => p.PrdTabelaPrecos)
            .HasForeignKey(d => d.IdBandeiraRede)
            .HasConstraintName("FK_PRD_TABELA_PRECO_CE67F20E");

        // With ClientSetNull, EF sets IdGrupoTabPreco to null only on tracked dependents when the
        // principal is deleted. The database constraint takes no action, so deleting a principal
        // that untracked rows still reference fails in the database.
        builder
            .HasOne(d => d.IdGrupoTabPrecoNavigation)
            .WithMany(p => p.PrdTabelaPrecos)
            .HasForeignKey(d => d.IdGrupoTabPreco)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_TABELA_PRECO_9709C926");

        // Same ClientSetNull behaviour as the relationship above, applied to IdMoedaIndicador.
        builder
            .HasOne(d => d.IdMoedaIndicadorNavigation)
            .WithMany(p => p.PrdTabelaPrecos)
            .HasForeignKey(d => d.IdMoedaIndicador)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_TABELA_PRECO_9CE2932B");

        // Self-reference: the principal is another row of this table, and WithMany gives that row
        // the collection of rows pointing at it through IdTabPrecoBase.
        builder
            .HasOne(d => d.IdTabPrecoBaseNavigation)
            .WithMany(p => p.InverseIdTabPrecoBaseNavigation)
            .HasForeignKey(d => d.IdTabPrecoBase)
            .HasConstraintName("FK_PRD_TABELA_PRECO_5A0FD37C");

        builder
            .HasOne(d => d.IdTabPrecoCustoNavigation)
            .WithMany(p => p.InverseIdTabPrecoCustoNavigation)
            .HasForeignKey(d => d.IdTabPrecoCusto)
            .HasConstraintName("FK_PRD_TABELA_PRECO_4DDFDA28");

        builder
            .HasOne(d => d.PrdTabelaPrecoIdTabPrecoNavigation)
            .WithMany(p => p.InversePrdTabelaPrecoIdTabPrecoNavigation)
            .HasForeignKey(d => d.PrdTabelaPrecoIdTabPreco)
            .HasConstraintName("FK_PRD_TABELA_PRECO_3DF634DF");

        builder
            .HasOne(d => d.PrdTabelaPrecoIdTabPreco1Navigation)
            .WithMany(p => p.InversePrdTabelaPrecoIdTabPreco1Navigation)
            .HasForeignKey(d => d.PrdTabelaPrecoIdTabPreco1)
            .HasConstraintName("FK_PRD_TABELA_PRECO_E2573D9E");
    }
}

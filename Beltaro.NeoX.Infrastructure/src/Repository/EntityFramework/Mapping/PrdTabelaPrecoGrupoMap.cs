/*
 * Maps PrdTabelaPrecoGrupo to LX_PRD.PRD_TABELA_PRECO_GRUPO. It fixes column names, numeric
 * precision and database-side defaults, and links each group to the entity reached through
 * IdMelravia.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdTabelaPrecoGrupoMap : IEntityTypeConfiguration<PrdTabelaPrecoGrupo>
{
    public void Configure(EntityTypeBuilder<PrdTabelaPrecoGrupo> builder)
    {
        builder.HasKey(e => e.IdGrupoTabPreco).HasName("XPK_PRD_TABELA_PRECO_GRUPO");

        builder.ToTable("PRD_TABELA_PRECO_GRUPO", "LX_PRD");

        builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA");

        builder.Property(e => e.IdGrupoTabPreco).HasColumnName("ID_GRUPO_TAB_PRECO");
        // Required, non-Unicode and limited to 25 characters, so longer descriptions are rejected
        // by the database.
        builder.Property(e => e.DescGrupoTabPreco)
            .IsRequired()
            .HasMaxLength(25)
            .IsUnicode(false)
            .HasColumnName("DESC_GRUPO_TAB_PRECO");
        // numeric(13, 10) keeps 10 decimal places and 3 integer digits, so the largest value is
        // 999.9999999999; the database writes 0 when the insert leaves this column out.
        builder.Property(e => e.FatorPrecoTabela)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(13, 10)")
            .HasColumnName("FATOR_PRECO_TABELA");
        // The database default of 1 applies only when EF leaves the column out of the INSERT.
        builder.Property(e => e.GeraTabelaLoja)
            .IsRequired()
            .HasDefaultValueSql("((1))")
            .HasColumnName("GERA_TABELA_LOJA");
        builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        // numeric(8, 2) allows values up to 999999.99, and the default markup is 1.
        builder.Property(e => e.MarkupPadrao)
            .HasDefaultValueSql("((1))")
            .HasColumnType("numeric(8, 2)")
            .HasColumnName("MARKUP_PADRAO");
        builder.Property(e => e.PermiteGestaoLoja).HasColumnName("PERMITE_GESTAO_LOJA");

        // This is a many-to-one link, and ClientSetNull keeps deletes from cascading in the
        // database.
        builder.HasOne(d => d.IdMelraviaNavigation).WithMany(p => p.PrdTabelaPrecoGrupos)
            .HasForeignKey(d => d.IdMelravia)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_TABELA_PRECO_G_1F8A502D");
    }
}

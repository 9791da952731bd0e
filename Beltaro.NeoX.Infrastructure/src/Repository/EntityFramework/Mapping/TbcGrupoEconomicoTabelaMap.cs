/*
 * Maps TbcGrupoEconomicoTabela onto table TBC_GRUPO_ECONOMICO_TABELA in schema LX_TBC for EF Core.
 * It sets a single-column key, named indexes on the three foreign-key columns, column names, a
 * database default for IdChavePrimariaTabela, and three many-to-one relationships.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;


namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class TbcGrupoEconomicoTabelaMap : IEntityTypeConfiguration<TbcGrupoEconomicoTabela>
    {
        public void Configure(EntityTypeBuilder<TbcGrupoEconomicoTabela> builder)
        {
            // The key, index and constraint names are used when EF Core creates or migrates the
            // schema. They do not change how queries are built.
            builder.HasKey(e => e.IdGrupoEconomicoControle)
                .HasName("XPK_TBC_GRUPO_ECONOMICO_TABELA");

            builder.ToTable("TBC_GRUPO_ECONOMICO_TABELA", "LX_TBC");

            builder.HasIndex(e => e.IdChavePrimariaOrigem, "IX_ID_CHAVE_PRIMARIA_ORIGEM");

            builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA");

            builder.HasIndex(e => e.IdMelraviaSuperior, "IX_ID_MELRAVIA_SUPERIOR");

            builder.Property(e => e.IdGrupoEconomicoControle).HasColumnName("ID_GRUPO_ECONOMICO_CONTROLE");

            builder.Property(e => e.IdChavePrimariaOrigem).HasColumnName("ID_CHAVE_PRIMARIA_ORIGEM");

            // The database supplies 0 on insert. EF Core treats the property as store-generated,
            // so while it still holds the CLR default it is left out of the INSERT.
            builder.Property(e => e.IdChavePrimariaTabela)
                .HasDefaultValueSql("((0))")
                .HasColumnName("ID_CHAVE_PRIMARIA_TABELA");

            builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");

            builder.Property(e => e.IdMelraviaSuperior).HasColumnName("ID_MELRAVIA_SUPERIOR");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.Inativo).HasColumnName("INATIVO");

            builder.HasOne(d => d.IdChavePrimariaOrigemNavigation)
                .WithMany(p => p.InverseIdChavePrimariaOrigemNavigation)
                .HasForeignKey(d => d.IdChavePrimariaOrigem)
                .HasConstraintName("FK_TBC_GRUPO_ECONOMIC_651F1495");

            // With ClientSetNull, deleting the referenced row makes EF Core clear IdMelravia only
            // on rows it is tracking, because the database is given no cascade. IdMelravia and
            // IdMelraviaSuperior each have their own inverse collection, so EF Core keeps the two
            // relationships apart.
            builder.HasOne(d => d.IdMelraviaNavigation)
                .WithMany(p => p.TbcGrupoEconomicoTabelaIdMelraviaNavigations)
                .HasForeignKey(d => d.IdMelravia)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_TBC_GRUPO_ECONOMIC_1F786B76");

            builder.HasOne(d => d.IdMelraviaSuperiorNavigation)
                .WithMany(p => p.TbcGrupoEconomicoTabelaIdMelraviaSuperiorNavigations)
                .HasForeignKey(d => d.IdMelraviaSuperior)
                .HasConstraintName("FK_TBC_GRUPO_ECONOMIC_3ECC4BA1");
        }
    }
}

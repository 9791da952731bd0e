/*
 * Tells Entity Framework Core how the PrdSkuPrecoHistorico entity maps onto the
 * PRD_SKU_PRECO_HISTORICO table in the LX_PRD schema. It sets the key, column names and SQL types,
 * three indexes and seven foreign-key relationships. Explicit names are given to the key, the
 * indexes and the constraints, so the model and migrations use exactly those names rather than
 * ones EF would generate.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdSkuPrecoHistoricoMap : IEntityTypeConfiguration<PrdSkuPrecoHistorico>
    {
        public void Configure(EntityTypeBuilder<PrdSkuPrecoHistorico> builder)
        {
            builder.HasKey(e => e.IdSkuPrecoHistorico).HasName("XPK_PRD_SKU_PRECO_HISTORICO");

            builder.ToTable("PRD_SKU_PRECO_HISTORICO", "LX_PRD");

            // Column order matters here: the index serves searches that fix IdSku first, then
            // IdFilialPfj, then filter or sort on DataSkuPreco.
            builder.HasIndex(e => new { e.IdSku, e.IdFilialPfj, e.DataSkuPreco }, "IX1002_PRD_SKU_PRECO_HISTORICO");

            // Uniqueness spans all eight columns together. Fill factor 95 leaves about 5% free
            // space in each leaf page for later inserts.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdFilialPfj, e.IdLoja, e.IdTabPreco, e.IdArtigo, e.IdSku, e.IdSkuMenor, e.DataSkuPreco }, "XIE2_PRD_SKU_PRECO_HISTORICO")
                .IsUnique()
                .HasFillFactor(95);

            // Fill factor 80 leaves about 20% of each leaf page free.
            builder.HasIndex(e => e.DataSkuPreco, "XIE4_PRD_SKU_PRECO_HISTORICO")
                .HasFillFactor(80);

            builder.Property(e => e.IdSkuPrecoHistorico).HasColumnName("ID_SKU_PRECO_HISTORICO");
            // The SQL date type keeps only the calendar day. With the unique index above, two
            // prices for the same seven identifiers on one day collide.
            builder.Property(e => e.DataSkuPreco)
                .HasColumnType("date")
                .HasColumnName("DATA_SKU_PRECO");
            builder.Property(e => e.IdArtigo).HasColumnName("ID_ARTIGO");
            builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
            builder.Property(e => e.IdPrdSkuRemarcacao).HasColumnName("ID_PRD_SKU_REMARCACAO");
            builder.Property(e => e.IdSku).HasColumnName("ID_SKU");
            builder.Property(e => e.IdSkuMenor).HasColumnName("ID_SKU_MENOR");
            builder.Property(e => e.IdTabPreco).HasColumnName("ID_TAB_PRECO");
            // numeric(8, 5) holds 3 integer digits and 5 decimals, so at most 999.99999.
            builder.Property(e => e.LimiteDesconto)
                .HasColumnType("numeric(8, 5)")
                .HasColumnName("LIMITE_DESCONTO");
            // numeric(15, 3) holds 12 integer digits and 3 decimals; PrecoOriginal below uses the
            // same scale.
            builder.Property(e => e.Preco)
                .HasColumnType("numeric(15, 3)")
                .HasColumnName("PRECO");
            builder.Property(e => e.PrecoOriginal)
                .HasColumnType("numeric(15, 3)")
                .HasColumnName("PRECO_ORIGINAL");

            // ClientSetNull means that when a tracked principal is deleted, EF sets this key to
            // null on loaded dependents, while the database constraint itself does not cascade.
            builder.HasOne(d => d.IdArtigoNavigation).WithMany(p => p.PrdSkuPrecoHistoricos)
                .HasForeignKey(d => d.IdArtigo)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_SKU_PRECO_HIST_54A82938");

            builder.HasOne(d => d.IdFilialPfjNavigation).WithMany(p => p.PrdSkuPrecoHistoricos)
                .HasForeignKey(d => d.IdFilialPfj)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_SKU_PRECO_HIST_6F52E5E8");

            // No OnDelete is given here, so EF's convention for this foreign key decides the
            // delete behaviour.
            builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.PrdSkuPrecoHistoricos)
                .HasForeignKey(d => d.IdLoja)
                .HasConstraintName("FK_PRD_SKU_PRECO_HIST_575CF631");

            builder.HasOne(d => d.IdPrdSkuRemarcacaoNavigation).WithMany(p => p.PrdSkuPrecoHistoricos)
                .HasForeignKey(d => d.IdPrdSkuRemarcacao)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_SKU_PRECO_HIST_152F1BF2");

            // Two relationships point at the SKU type, through IdSku and IdSkuMenor. Separate
            // inverse collections tell EF which foreign key fills which navigation.
            builder.HasOne(d => d.IdSkuNavigation).WithMany(p => p.PrdSkuPrecoHistoricoIdSkus)
                .HasForeignKey(d => d.IdSku)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_SKU_PRECO_HIST_F5945271");

            builder.HasOne(d => d.IdSkuMenorNavigation).WithMany(p => p.PrdSkuPrecoHistoricoSkuMenor)
                .HasForeignKey(d => d.IdSkuMenor)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_SKU_PRECO_HIST_3C58130E");

            builder.HasOne(d => d.IdTabPrecoNavigation).WithMany(p => p.PrdSkuPrecoHistoricos)
                .HasForeignKey(d => d.IdTabPreco)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_SKU_PRECO_HIST_C682EAE2");
        }
    }
}

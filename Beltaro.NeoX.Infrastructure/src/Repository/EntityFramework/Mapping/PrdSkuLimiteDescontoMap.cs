/*
 * Stores PrdSkuLimiteDesconto rows in LX_PRD.PRD_SKU_LIMITE_DESCONTO, each holding a
 * LimiteDesconto for one combination of SKU, Melravia, filial and IdTabPreco. Rows have a
 * surrogate key, a single-column index on each of the four foreign keys, and a unique alternate
 * key over all four.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdSkuLimiteDescontoMap : IEntityTypeConfiguration<PrdSkuLimiteDesconto>
    {
        public void Configure(EntityTypeBuilder<PrdSkuLimiteDesconto> builder)
        {
            builder.HasKey(e => e.IdPrdSkuLimiteDesconto)
                .HasName("PK_LX_PRD.PRD_SKU_LIMITE_DESCONTO");

            builder.ToTable("PRD_SKU_LIMITE_DESCONTO", "LX_PRD");

            builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

            builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA");

            builder.HasIndex(e => e.IdSku, "IX_ID_SKU");

            builder.HasIndex(e => e.IdTabPreco, "IX_ID_TAB_PRECO");

            // At most one limit exists per (IdSku, IdMelravia, IdFilialPfj, IdTabPreco), so saving
            // a second row with the same four values fails in the database. The single-column
            // indexes above remain for lookups by any one id.
            builder.HasIndex(e => new { e.IdSku, e.IdMelravia, e.IdFilialPfj, e.IdTabPreco }, "XAK1_PRD_SKU_LIMITE_DESCONTO").IsUnique();

            builder.Property(e => e.IdPrdSkuLimiteDesconto).HasColumnName("ID_PRD_SKU_LIMITE_DESCONTO");

            builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");

            builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdSku).HasColumnName("ID_SKU");

            builder.Property(e => e.IdTabPreco).HasColumnName("ID_TAB_PRECO");

            // With numeric(8, 5), three digits go before the point and five after it, so a limit
            // can be at most 999.99999.
            builder.Property(e => e.LimiteDesconto)
                .HasColumnType("numeric(8, 5)")
                .HasColumnName("LIMITE_DESCONTO");

            // Only this relationship leaves OnDelete unset, so EF Core picks its default from
            // whether IdFilialPfj is required, while the other three use ClientSetNull.
            builder.HasOne(d => d.IdFilialPfjNavigation).WithMany(p => p.PrdSkuLimiteDescontos)
                .HasForeignKey(d => d.IdFilialPfj)
                .HasConstraintName("FK_PRD_SKU_LIMITE_DES_9F0E1FDE");

            builder.HasOne(d => d.IdMelraviaNavigation).WithMany(p => p.PrdSkuLimiteDescontos)
                .HasForeignKey(d => d.IdMelravia)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_SKU_LIMITE_DES_BEE19937");

            builder.HasOne(d => d.IdSkuNavigation).WithMany(p => p.PrdSkuLimiteDescontos)
                .HasForeignKey(d => d.IdSku)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_SKU_LIMITE_DES_ACCC0C0A");

            builder.HasOne(d => d.IdTabPrecoNavigation).WithMany(p => p.PrdSkuLimiteDescontos)
                .HasForeignKey(d => d.IdTabPreco)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_SKU_LIMITE_DES_5CA8A33C");
        }
    }
}

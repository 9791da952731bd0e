/*
 * Maps the PrdSkuExterno entity to the LX_PRD.PRD_SKU_EXTERNO table for EF Core, pairing each
 * property with its column and linking every external SKU code row to its parent product SKU
 * through IdSku.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DI = Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Mapping
{
    public class PrdSkuExternoMap : IEntityTypeConfiguration<PrdSkuExterno>
    {

        public void Configure(EntityTypeBuilder<PrdSkuExterno> builder)
        {
            builder.HasKey(e => e.IdSkuExterno)
                .HasName("XPKPRD_SKU_EXTERNO")
                .IsClustered(false);

            builder.ToTable("PRD_SKU_EXTERNO", "LX_PRD");

            builder.HasOne(d => d.PrdSkuProduto)
                .WithMany(p => p.PrdSkuExterno)
                .HasForeignKey(d => d.IdSku)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_SKU_PRODUTO_ID_SKU");

            builder.Property(e => e.IdSkuExterno).HasColumnName("ID_SKU_EXTERNO");

            builder.Property(e => e.IdSku).HasColumnName("ID_SKU");

            builder.Property(e => e.CodSkuExterno).HasColumnName("COD_SKU_EXTERNO");

            builder.Property(e => e.CodPadrao).HasColumnName("COD_PADRAO");
        }
    }

}

/*
 * Maps the link entity between romaneio items and EPC records onto LX_STK.STK_ROMANEIO_ITEM_EPC.
 * Each row has its own key and two many-to-one links, so one item can list many EPCs.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class StkRomaneioItemEpcMap : IEntityTypeConfiguration<StkRomaneioItemEpc>
    {
        public void Configure(EntityTypeBuilder<StkRomaneioItemEpc> builder)
        {
            builder.ToTable("STK_ROMANEIO_ITEM_EPC", "LX_STK");

            builder.HasKey(e => e.IdStkRomaneioItemEpc)
                    .HasName("XPK_STK_ROMANEIO_ITEM_EPC");

            // Only IdPrdSkuEpc gets a named index. IdStkRomaneioItem gets the index EF Core
            // creates by convention for a foreign key.
            builder.HasIndex(e => e.IdPrdSkuEpc, "IX_ID_PRD_SKU_EPC");

            builder.Property(e => e.IdStkRomaneioItemEpc)
                .HasColumnName("ID_STK_ROMANEIO_ITEM_EPC");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdStkRomaneioItem).HasColumnName("ID_STK_ROMANEIO_ITEM");

            builder.Property(e => e.IdPrdSkuEpc).HasColumnName("ID_PRD_SKU_EPC");

            // Neither link sets OnDelete, so deletes follow EF Core's default for each foreign
            // key's nullability.
            builder.HasOne(d => d.StkRomaneioItem)
                .WithMany(p => p.StkRomaneioItemEpcs)
                .HasForeignKey(d => d.IdStkRomaneioItem)
                .HasConstraintName("FK_STK_ROMANEIO_ITEM_EPC_C0309579");

            builder.HasOne(d => d.PrdSkuEpc)
                .WithMany(p => p.StkRomaneioItemEpcs)
                .HasForeignKey(d => d.IdPrdSkuEpc)
                .HasConstraintName("FK_STK_ROMANEIO_ITEM_EPC_2B4ECCE4");
        }
    }
}

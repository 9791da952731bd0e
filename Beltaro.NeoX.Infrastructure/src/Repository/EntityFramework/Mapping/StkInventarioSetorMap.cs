/*
 * Maps StkInventarioSetor onto LX_STK.STK_INVENTARIO_SETOR and names every column explicitly. Each
 * sector row links through IdStkRomaneio to the entity behind IdStkRomaneioNavigation, and the
 * index and foreign key on that column keep the names they have in the database.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class StkInventarioSetorMap : IEntityTypeConfiguration<StkInventarioSetor>
    {
        public void Configure(EntityTypeBuilder<StkInventarioSetor> builder)
        {
            builder.HasKey(e => e.IdInventarioSetor)
                .HasName("XPK_STK_INVENTARIO_SETOR");

            builder.ToTable("STK_INVENTARIO_SETOR", "LX_STK");

            // A fill factor of 95 leaves about 5% of each leaf page of this index free on SQL
            // Server, so inserting new IdStkRomaneio values splits pages less often.
            builder.HasIndex(e => e.IdStkRomaneio, "IX_ID_STK_ROMANEIO")
                .HasFillFactor(95);

            builder.Property(e => e.IdInventarioSetor).HasColumnName("ID_INVENTARIO_SETOR");

            builder.Property(e => e.DescSetor)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_SETOR");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdStkRomaneio).HasColumnName("ID_STK_ROMANEIO");

            builder.Property(e => e.LxStatusInventarioSetor).HasColumnName("LX_STATUS_INVENTARIO_SETOR");

            builder.Property(e => e.NumeroContagens).HasColumnName("NUMERO_CONTAGENS");

            builder.Property(e => e.NumeroSetor).HasColumnName("NUMERO_SETOR");

            // With no maximum length set, this non-Unicode column maps to varchar(max).
            builder.Property(e => e.ObsSetor)
                .IsUnicode(false)
                .HasColumnName("OBS_SETOR");

            // Many sectors can share one IdStkRomaneio. The principal's StkInventarioSetors
            // collection lists them, and EF keeps both sides in step for tracked entities.
            builder.HasOne(d => d.IdStkRomaneioNavigation)
                .WithMany(p => p.StkInventarioSetors)
                .HasForeignKey(d => d.IdStkRomaneio)
                .HasConstraintName("FK_STK_INVENTARIO_SET_61674BBD");
        }
    }
}

/*
 * Maps PrdMercadologicoBandeira to LX_PRD.PRD_MERCADOLOGICO_BANDEIRA. Each row pairs an
 * IdBandeiraRede with an IdPrdMercadologico through two named foreign keys, and both principals
 * list the rows in their PrdMercadologicoBandeiras collections.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdMercadologicoBandeiraMap : IEntityTypeConfiguration<PrdMercadologicoBandeira>
    {
        public void Configure(EntityTypeBuilder<PrdMercadologicoBandeira> builder)
        {
            builder.HasKey(e => e.IdPrdMercadologicoBandeira)
                .HasName("XPK_PRD_MERCADOLOGICO_BANDEIRA");

            builder.ToTable("PRD_MERCADOLOGICO_BANDEIRA", "LX_PRD");

            // Each foreign key column has its own index, so lookups and joins from either side can
            // seek instead of scanning the table.
            builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

            builder.HasIndex(e => e.IdPrdMercadologico, "IX_ID_PRD_MERCADOLOGICO");

            // The row has its own surrogate key, and no unique index covers the IdBandeiraRede and
            // IdPrdMercadologico pair, so the same pair can be stored more than once.
            builder.Property(e => e.IdPrdMercadologicoBandeira).HasColumnName("ID_PRD_MERCADOLOGICO_BANDEIRA");

            builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdPrdMercadologico).HasColumnName("ID_PRD_MERCADOLOGICO");

            builder.HasOne(d => d.IdBandeiraRedeNavigation)
                .WithMany(p => p.PrdMercadologicoBandeiras)
                .HasForeignKey(d => d.IdBandeiraRede)
                .HasConstraintName("FK_PRD_MERCADOLOGICO__E7F9F569");

            builder.HasOne(d => d.IdPrdMercadologicoNavigation)
                .WithMany(p => p.PrdMercadologicoBandeiras)
                .HasForeignKey(d => d.IdPrdMercadologico)
                .HasConstraintName("FK_PRD_MERCADOLOGICO__8CF2CABE");
        }
    }
}

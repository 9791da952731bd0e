/*
 * Maps PrdArtigoBandeira to LX_PRD.PRD_ARTIGO_BANDEIRA, linking an article to an IdBandeiraRede
 * row under its own surrogate key. It declares indexes on both foreign keys and a unique index
 * that keeps each pair to one row.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdArtigoBandeiraMap : IEntityTypeConfiguration<PrdArtigoBandeira>
    {
        public void Configure(EntityTypeBuilder<PrdArtigoBandeira> builder)
        {
            builder.HasKey(e => e.IdPrdArtigoBandeira).HasName("XPK_PRD_ARTIGO_BANDEIRA");

            builder.ToTable("PRD_ARTIGO_BANDEIRA", "LX_PRD");

            builder.HasIndex(e => e.IdArtigo, "IX_ID_ARTIGO");

            builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

            // Adding the same article and IdBandeiraRede twice fails at the database with a
            // unique-index violation, even though the primary key is the separate
            // ID_PRD_ARTIGO_BANDEIRA column.
            builder.HasIndex(e => new { e.IdArtigo, e.IdBandeiraRede }, "XAK1_PRD_ARTIGO_BANDEIRA").IsUnique();

            builder.Property(e => e.IdPrdArtigoBandeira).HasColumnName("ID_PRD_ARTIGO_BANDEIRA");
            builder.Property(e => e.IdArtigo).HasColumnName("ID_ARTIGO");
            builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.HasOne(d => d.IdArtigoNavigation)
                    .WithMany(p => p.PrdArtigoBandeiras)
                    .HasForeignKey(d => d.IdArtigo)
                    .HasConstraintName("FK_PRD_ARTIGO_BANDEIR_41244FE4");

            // Unlike the article relationship above, this one uses ClientSetNull: EF Core clears
            // IdBandeiraRede only on tracked rows, and the database does not cascade.
            builder.HasOne(d => d.IdBandeiraRedeNavigation)
                    .WithMany(p => p.PrdArtigoBandeiras)
                    .HasForeignKey(d => d.IdBandeiraRede)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_PRD_ARTIGO_BANDEIR_FC43537D");
        }
    }
}

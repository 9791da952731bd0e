/*
 * EF Core mapping for the links between a return reason and a brand/network in
 * LX_LJV.LJV_MOTIVO_DEVOLUCAO_BANDEIRA. It names the key, indexes each foreign key column, maps
 * the columns and wires both parents. Their LjvMotivoDevolucaoBandeiras collections expose these
 * rows.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvMotivoDevolucaoBandeiraMap : IEntityTypeConfiguration<LjvMotivoDevolucaoBandeira>
{
    public void Configure(EntityTypeBuilder<LjvMotivoDevolucaoBandeira> builder)
    {
        builder.HasKey(e => e.IdMotivoDevolucaoBandeira).HasName("PK_LX_LJV.LJV_MOTIVO_DEVOLUCAO_BANDEIRA");

        builder.ToTable("LJV_MOTIVO_DEVOLUCAO_BANDEIRA", "LX_LJV");

        builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

        builder.HasIndex(e => e.IdMotivoDevolucao, "IX_ID_MOTIVO_DEVOLUCAO");

        // One row per IdBeltaro, return reason and brand/network; inserting the same trio twice
        // violates this unique index.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdMotivoDevolucao, e.IdBandeiraRede }, "XAK1_LJV_MOTIVO_DEVOLUCAO_BANDEIRA").IsUnique();

        builder.Property(e => e.IdMotivoDevolucaoBandeira).HasColumnName("ID_MOTIVO_DEVOLUCAO_BANDEIRA");
        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdMotivoDevolucao).HasColumnName("ID_MOTIVO_DEVOLUCAO");

        // ClientSetNull means the database has no cascade. On deleting a brand/network, EF clears
        // IdBandeiraRede only on tracked link rows, and any untracked ones make the constraint
        // reject the delete.
        builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.LjvMotivoDevolucaoBandeiras)
            .HasForeignKey(d => d.IdBandeiraRede)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_MOTIVO_DEVOLUC_1011B181");

        // No OnDelete here, so EF's convention applies: cascade if IdMotivoDevolucao is
        // non-nullable, ClientSetNull if it is nullable.
        builder.HasOne(d => d.IdMotivoDevolucaoNavigation).WithMany(p => p.LjvMotivoDevolucaoBandeiras)
            .HasForeignKey(d => d.IdMotivoDevolucao)
            .HasConstraintName("FK_LJV_MOTIVO_DEVOLUC_1235E0ED");
    }
}

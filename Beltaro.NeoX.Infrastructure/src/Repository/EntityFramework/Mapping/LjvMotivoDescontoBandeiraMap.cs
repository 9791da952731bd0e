/*
 * EF Core mapping for the rows that tie a discount reason to a brand/network in
 * LX_LJV.LJV_MOTIVO_DESCONTO_BANDEIRA. Configure names the key, adds indexes on both foreign key
 * columns, maps the columns and sets up the two relationships. Those relationships fill
 * LjvMotivoDescontoBandeiras on the brand/network and discount reason entities.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvMotivoDescontoBandeiraMap : IEntityTypeConfiguration<LjvMotivoDescontoBandeira>
{
    public void Configure(EntityTypeBuilder<LjvMotivoDescontoBandeira> builder)
    {
        builder.HasKey(e => e.IdMotivoDescontoBandeira).HasName("PK_LX_LJV.LJV_MOTIVO_DESCONTO_BANDEIRA");

        builder.ToTable("LJV_MOTIVO_DESCONTO_BANDEIRA", "LX_LJV");

        builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

        builder.HasIndex(e => e.IdMotivoDesconto, "IX_ID_MOTIVO_DESCONTO");

        // Allows only one row per IdBeltaro, discount reason and brand/network; a duplicate trio
        // is rejected by the database.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdMotivoDesconto, e.IdBandeiraRede }, "XAK1_LJV_MOTIVO_DESCONTO_BANDEIRA").IsUnique();

        builder.Property(e => e.IdMotivoDescontoBandeira).HasColumnName("ID_MOTIVO_DESCONTO_BANDEIRA");
        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdMotivoDesconto).HasColumnName("ID_MOTIVO_DESCONTO");

        // With ClientSetNull the database does no cascade. Deleting a brand/network nulls
        // IdBandeiraRede only on link rows loaded in the context, and untracked rows still
        // referencing it are rejected by the constraint.
        builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.LjvMotivoDescontoBandeiras)
            .HasForeignKey(d => d.IdBandeiraRede)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_MOTIVO_DESCONT_642753E0");

        // No OnDelete is given, so the delete behaviour follows EF convention from the nullability
        // of IdMotivoDesconto: cascade when required, ClientSetNull when optional.
        builder.HasOne(d => d.IdMotivoDescontoNavigation).WithMany(p => p.LjvMotivoDescontoBandeiras)
            .HasForeignKey(d => d.IdMotivoDesconto)
            .HasConstraintName("FK_LJV_MOTIVO_DESCONT_BAF97C02");
    }
}

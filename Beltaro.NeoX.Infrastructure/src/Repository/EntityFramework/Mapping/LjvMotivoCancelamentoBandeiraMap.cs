/*
 * EF Core mapping for the rows that link a cancellation reason to a brand/network, stored in
 * LX_LJV.LJV_MOTIVO_CANCELAMENTO_BANDEIRA. Configure sets the named key, the table, lookup
 * indexes, column names and the two foreign keys, whose inverse collections are
 * LjvMotivoCancelamentoBandeiras on each parent.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvMotivoCancelamentoBandeiraMap : IEntityTypeConfiguration<LjvMotivoCancelamentoBandeira>
{
    public void Configure(EntityTypeBuilder<LjvMotivoCancelamentoBandeira> builder)
    {
        builder.HasKey(e => e.IdMotivoCancelamentoBandeira).HasName("PK_LX_LJV.LJV_MOTIVO_CANCELAMENTO_BANDEIRA");

        builder.ToTable("LJV_MOTIVO_CANCELAMENTO_BANDEIRA", "LX_LJV");

        builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

        builder.HasIndex(e => e.IdMotivoCancelamento, "IX_ID_MOTIVO_CANCELAMENTO");

        // Each reason can be linked to a given brand/network only once per IdBeltaro; a second
        // identical row fails on insert.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdMotivoCancelamento, e.IdBandeiraRede }, "XAK1_LJV_MOTIVO_CANCELAMENTO_BANDEIRA").IsUnique();

        builder.Property(e => e.IdMotivoCancelamentoBandeira).HasColumnName("ID_MOTIVO_CANCELAMENTO_BANDEIRA");
        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdMotivoCancelamento).HasColumnName("ID_MOTIVO_CANCELAMENTO");

        // ClientSetNull adds no cascading action in the database. When a brand/network is deleted,
        // EF nulls IdBandeiraRede only on the link rows it is tracking, and the constraint rejects
        // any other rows that still point to it.
        builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.LjvMotivoCancelamentoBandeiras)
            .HasForeignKey(d => d.IdBandeiraRede)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_MOTIVO_CANCELA_124A97A5");

        // No OnDelete is given, so EF's convention decides. It cascades if IdMotivoCancelamento is
        // non-nullable and uses ClientSetNull if it is nullable.
        builder.HasOne(d => d.IdMotivoCancelamentoNavigation).WithMany(p => p.LjvMotivoCancelamentoBandeiras)
            .HasForeignKey(d => d.IdMotivoCancelamento)
            .HasConstraintName("FK_LJV_MOTIVO_CANCELA_5BAEC1B8");
    }
}

/*
 * Maps StkLote to LX_STK.STK_LOTE for EF Core, with a named primary key, a unique index over
 * IdBeltaro and lot code, and column names and types for each property.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class StkLoteMap : IEntityTypeConfiguration<StkLote>
{
    public void Configure(EntityTypeBuilder<StkLote> builder)
    {
        builder.HasKey(e => e.IdStkLote).HasName("XPK_STK_LOTE");

        builder.ToTable("STK_LOTE", "LX_STK");

        // Unique index: a lot code may repeat across different IdBeltaro values but never within
        // one; a duplicate pair fails on save.
        builder.HasIndex(e => new { e.IdBeltaro, e.CodStkLote }, "XAK1_STK_LOTE").IsUnique();

        builder.Property(e => e.IdStkLote).HasColumnName("ID_STK_LOTE");
        // Required varchar(10): the NOT NULL column rejects null, and a code longer than 10
        // characters fails on save instead of being cut.
        builder.Property(e => e.CodStkLote)
            .IsRequired()
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("COD_STK_LOTE");
        builder.Property(e => e.DataFabricacao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_FABRICACAO");
        builder.Property(e => e.DataValidade)
            .HasColumnType("datetime")
            .HasColumnName("DATA_VALIDADE");
        // The same rules as the lot code apply, with a 40-character limit.
        builder.Property(e => e.DescStkLote)
            .IsRequired()
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("DESC_STK_LOTE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
    }
}

/*
 * Maps LjvCanalVendum onto LX_LJV.LJV_CANAL_VENDA, giving its key, a unique code index, and the
 * shapes of the code and description columns.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvCanalVendumMap : IEntityTypeConfiguration<LjvCanalVendum>
{
    public void Configure(EntityTypeBuilder<LjvCanalVendum> builder)
    {
        builder.HasKey(e => e.IdLjvCanalVenda).HasName("XPK_LJV_CANAL_VENDA");

        builder.ToTable("LJV_CANAL_VENDA", "LX_LJV");

        // CodCanalVenda is unique per IdBeltaro, so the same code can repeat across different
        // IdBeltaro values.
        builder.HasIndex(e => new { e.IdBeltaro, e.CodCanalVenda }, "XAK1_LJV_CANAL_VENDA").IsUnique();

        builder.Property(e => e.IdLjvCanalVenda).HasColumnName("ID_LJV_CANAL_VENDA");
        // The column is fixed-length, non-Unicode and 6 characters wide, so a shorter code is
        // padded with trailing spaces when stored and comes back padded. For example, "AB" is read
        // back as "AB" followed by four spaces.
        builder.Property(e => e.CodCanalVenda)
            .IsRequired()
            .HasMaxLength(6)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("COD_CANAL_VENDA");
        builder.Property(e => e.DescCanalVenda)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_CANAL_VENDA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
    }
}

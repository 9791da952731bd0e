/*
 * Maps financial account types to FIN_CONTA_TIPO in schema LX_FIN, keyed by IdContaTipoFinanceira,
 * with a short required code, a required description and two further columns.
 */
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

public class FinContaTipoMap : IEntityTypeConfiguration<FinContaTipo>
{
    public void Configure(EntityTypeBuilder<FinContaTipo> builder)
    {
        builder.HasKey(e => e.IdContaTipoFinanceira).HasName("XPK_FIN_CONTA_TIPO");

        builder.ToTable("FIN_CONTA_TIPO", "LX_FIN");

        // Unique per (IdBeltaro, ContaTipoFinanceira), so the same type code may repeat across
        // different IdBeltaro values.
        builder.HasIndex(e => new { e.IdBeltaro, e.ContaTipoFinanceira }, "XAK1FIN_CONTA_TIPO").IsUnique();

        builder.Property(e => e.IdContaTipoFinanceira)
            .HasColumnName("ID_CONTA_TIPO_FINANCEIRA");
        // Required, non-Unicode and at most 10 characters, so the code is a NOT NULL single-byte
        // string column that must fit in 10 characters.
        builder.Property(e => e.ContaTipoFinanceira)
            .IsRequired()
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("CONTA_TIPO_FINANCEIRA");
        // Follows the same rules as the code, with a 90-character limit.
        builder.Property(e => e.DescContaTipoFinanceira)
            .IsRequired()
            .HasMaxLength(90)
            .IsUnicode(false)
            .HasColumnName("DESC_CONTA_TIPO_FINANCEIRA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.LxContaTipo).HasColumnName("LX_CONTA_TIPO");
    }
}

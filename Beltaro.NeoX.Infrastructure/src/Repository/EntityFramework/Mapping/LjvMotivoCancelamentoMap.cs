/*
 * EF Core mapping for cancellation reasons in LX_LJV.LJV_MOTIVO_CANCELAMENTO. It names the key
 * constraint and maps each property to its upper-case column, with no relationships configured
 * here.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvMotivoCancelamentoMap : IEntityTypeConfiguration<LjvMotivoCancelamento>
{
    public void Configure(EntityTypeBuilder<LjvMotivoCancelamento> builder)
    {
        builder.HasKey(e => e.IdMotivoCancelamento).HasName("XPK_LJV_MOTIVO_CANCELAMENTO");

        builder.ToTable("LJV_MOTIVO_CANCELAMENTO", "LX_LJV");

        builder.Property(e => e.IdMotivoCancelamento).HasColumnName("ID_MOTIVO_CANCELAMENTO");
        // Required, at most 60 characters and non-Unicode, so the column is a non-null single-byte
        // string. Longer or null descriptions fail at save.
        builder.Property(e => e.DescMotivoCancelamento)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_MOTIVO_CANCELAMENTO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.IndicaCancelamentoItem).HasColumnName("INDICA_CANCELAMENTO_ITEM");
    }
}

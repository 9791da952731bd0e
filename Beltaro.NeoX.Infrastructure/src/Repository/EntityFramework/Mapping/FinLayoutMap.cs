/*
 * Maps FinLayout to LX_FIN.FIN_LAYOUT with a named key, a non-unique index on IdOperacao and two
 * varchar columns, of which only DescLayout is required.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinLayoutMap : IEntityTypeConfiguration<FinLayout>
{
    public void Configure(EntityTypeBuilder<FinLayout> builder)
    {
        builder.HasKey(e => e.IdFinLayout).HasName("XPK_FIN_LAYOUT");

        builder.ToTable("FIN_LAYOUT", "LX_FIN");

        // Non-unique, so several layouts may share one IdOperacao, and lookups by operation use
        // this index.
        builder.HasIndex(e => e.IdOperacao, "IX_ID_OPERACAO");

        builder.Property(e => e.IdFinLayout).HasColumnName("ID_FIN_LAYOUT");
        // ArquivoMascara may be null and holds at most 25 single-byte characters.
        builder.Property(e => e.ArquivoMascara)
            .HasMaxLength(25)
            .IsUnicode(false)
            .HasColumnName("ARQUIVO_MASCARA");
        builder.Property(e => e.DescLayout)
            .IsRequired()
            .HasMaxLength(90)
            .IsUnicode(false)
            .HasColumnName("DESC_LAYOUT");
        builder.Property(e => e.IdOperacao).HasColumnName("ID_OPERACAO");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
    }
}

/*
 * EF Core configuration for discount reasons. It names the primary key, indexes the filter foreign
 * key, maps each property to its column and links each reason to a parent whose LjvMotivoDescontos
 * collection holds it.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Maps discount reasons onto LX_LJV.LJV_MOTIVO_DESCONTO, with an optional link to a MELRAVIA filter.
/// </summary>
public class LjvMotivoDescontoMap : IEntityTypeConfiguration<LjvMotivoDesconto>
{
    public void Configure(EntityTypeBuilder<LjvMotivoDesconto> builder)
    {
        builder.HasKey(e => e.IdMotivoDesconto).HasName("XPK_LJV_MOTIVO_DESCONTO");

        builder.ToTable("LJV_MOTIVO_DESCONTO", "LX_LJV");

        // The index name is built from the foreign key constraint it supports, so lookups by
        // IdMelraviaFiltro and the constraint checks on delete use it.
        builder.HasIndex(e => e.IdMelraviaFiltro, "IX_FK__FK_LJV_MOTIVO_DESCONT_BF50F2BE");

        builder.Property(e => e.IdMotivoDesconto).HasColumnName("ID_MOTIVO_DESCONTO");
        // The description must be non-null, non-Unicode and no longer than 60 characters.
        builder.Property(e => e.DescMotivoDesconto)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_MOTIVO_DESCONTO");
        builder.Property(e => e.IdMelraviaFiltro).HasColumnName("ID_MELRAVIA_FILTRO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");

        // No OnDelete is given, so EF chooses by convention: ClientSetNull for a nullable
        // IdMelraviaFiltro, or cascade for a non-nullable one.
        builder.HasOne(d => d.IdMelraviaFiltroNavigation).WithMany(p => p.LjvMotivoDescontos)
            .HasForeignKey(d => d.IdMelraviaFiltro)
            .HasConstraintName("FK_LJV_MOTIVO_DESCONT_BF50F2BE");
    }
}

/*
 * Maps the layout entity onto LX_TCS.TCS_LAYOUT for EF Core. Each layout shares its key with a
 * single content object, forming a one-to-one link. The mapping sets the text column lengths and
 * lets the database fill the UID and the last-update timestamp by default.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsLayoutMap : IEntityTypeConfiguration<TcsLayout>
{
    public void Configure(EntityTypeBuilder<TcsLayout> builder)
    {
        builder.HasKey(e => e.IdObjetoConteudo).HasName("XPK_TCS_LAYOUT");

        builder.ToTable("TCS_LAYOUT", "LX_TCS");

        builder.HasIndex(e => e.IdObjetoConteudo, "IX_ID_OBJETO_CONTEUDO");

        // ValueGeneratedNever means the caller must supply the key, because it is also the foreign
        // key to the owning content object.
        builder.Property(e => e.IdObjetoConteudo)
            .ValueGeneratedNever()
            .HasColumnName("ID_OBJETO_CONTEUDO");
        builder.Property(e => e.DescLayout)
            .IsRequired()
            .IsUnicode(false)
            .HasMaxLength(60)
            .HasColumnName("DESC_LAYOUT");
        builder.Property(e => e.Detalhes)
            .IsUnicode(false)
            .HasMaxLength(500)
            .HasColumnName("DETALHES");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.Idioma)
            .IsUnicode(false)
            .HasMaxLength(18)
            .HasColumnName("IDIOMA");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.LayoutPadrao).HasColumnName("LAYOUT_PADRAO");
        builder.Property(e => e.LxTipoLayout).HasColumnName("LX_TIPO_LAYOUT");
        // newid() fills UID_OBJETO_CONTEUDO only when EF Core leaves the column out of the INSERT,
        // which it does when the Guid is still empty.
        builder.Property(e => e.UidObjetoConteudo)
            .HasDefaultValueSql("(newid())")
            .HasColumnName("UID_OBJETO_CONTEUDO");
        // getdate() sets the timestamp on insert only; nothing in this mapping refreshes it on
        // later updates.
        builder.Property(e => e.UltAtualizacao)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("ULT_ATUALIZACAO");

        // HasForeignKey<TcsLayout> puts the dependent side on the layout, so a layout row cannot
        // exist without its content object.
        builder
            .HasOne(d => d.IdObjetoConteudoNavigation)
            .WithOne(p => p.TcsLayout)
            .HasForeignKey<TcsLayout>(d => d.IdObjetoConteudo)
            .HasConstraintName("FK_TCS_LAYOUT_D87A7162");
    }
}

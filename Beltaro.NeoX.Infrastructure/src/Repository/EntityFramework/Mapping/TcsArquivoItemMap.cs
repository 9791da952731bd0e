/*
 * Maps TcsArquivoItem to table LX_TCS.TCS_ARQUIVO_ITEM, naming its key, indexes, columns and
 * constraints. It wires two foreign keys: IdArquivo links to the principal's TcsArquivoItems
 * collection, and IdArquivoItemPai links to a principal that exposes
 * InverseIdArquivoItemPaiNavigation.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsArquivoItemMap : IEntityTypeConfiguration<TcsArquivoItem>
{
    public void Configure(EntityTypeBuilder<TcsArquivoItem> builder)
    {
        builder.HasKey(e => e.IdArquivoItem).HasName("XPK_TCS_ARQUIVO_ITEM");

        builder.ToTable("TCS_ARQUIVO_ITEM", "LX_TCS");

        builder.HasIndex(e => e.IdArquivo, "IX_ID_ARQUIVO");

        builder.HasIndex(e => e.IdArquivoItemPai, "IX_ID_ARQUIVO_ITEM_PAI");

        builder.Property(e => e.IdArquivoItem).HasColumnName("ID_ARQUIVO_ITEM");
        builder.Property(e => e.IdArquivo).HasColumnName("ID_ARQUIVO");
        builder.Property(e => e.IdArquivoItemPai).HasColumnName("ID_ARQUIVO_ITEM_PAI");
        builder.Property(e => e.IndicaNotnull).HasColumnName("INDICA_NOTNULL");
        builder.Property(e => e.Ordem).HasColumnName("ORDEM");
        // IsRequired makes TAG_ITEM NOT NULL, and IsUnicode(false) with HasMaxLength(40) gives a
        // non-Unicode column of at most 40 characters; XMLNS below has the same size but accepts
        // null.
        builder.Property(e => e.TagItem)
            .IsRequired()
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("TAG_ITEM");
        builder.Property(e => e.Xmlns)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("XMLNS");

        // Neither relationship calls OnDelete, so each takes EF's convention-based delete
        // behavior, which depends on whether its foreign key property is nullable on the entity.
        builder.HasOne(d => d.IdArquivoNavigation).WithMany(p => p.TcsArquivoItems)
            .HasForeignKey(d => d.IdArquivo)
            .HasConstraintName("FK_TCS_ARQUIVO_ITEM_2EA0EE5B");

        builder.HasOne(d => d.IdArquivoItemPaiNavigation).WithMany(p => p.InverseIdArquivoItemPaiNavigation)
            .HasForeignKey(d => d.IdArquivoItemPai)
            .HasConstraintName("FK_TCS_ARQUIVO_ITEM_3A16AE29");
    }
}

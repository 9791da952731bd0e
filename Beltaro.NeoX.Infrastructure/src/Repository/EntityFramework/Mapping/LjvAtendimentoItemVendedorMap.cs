/*
 * Maps LjvAtendimentoItemVendedor to LX_LJV.LJV_ATENDIMENTO_ITEM_VENDEDOR as a join row that links
 * one LjvAtendimentoItem to one LjvAtendimentoVendedor and also carries IdBeltaro. Each side has
 * its own index and foreign key, and both parents expose these rows through a
 * LjvAtendimentoItemVendedores collection.
 */
#nullable disable
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvAtendimentoItemVendedorMap : IEntityTypeConfiguration<LjvAtendimentoItemVendedor>
{
    public void Configure(EntityTypeBuilder<LjvAtendimentoItemVendedor> builder)
    {
        // The composite key allows each item and vendedor pair only once, while either id on its
        // own may repeat.
        builder.HasKey(e => new { e.IdAtendimentoItem, e.IdAtendimentoVendedor }).HasName("XPK_LJV_ATENDIMENTO_ITEM_VENDEDOR");

        builder.ToTable("LJV_ATENDIMENTO_ITEM_VENDEDOR", "LX_LJV");

        // A fill factor of 95 leaves about 5% free space in the pages of this SQL Server index.
        builder.HasIndex(e => e.IdAtendimentoItem, "IX_ID_ATENDIMENTO_ITEM").HasFillFactor(95);

        builder.HasIndex(e => e.IdAtendimentoVendedor, "IX_ID_ATENDIMENTO_VENDEDOR");

        builder.Property(e => e.IdAtendimentoItem).HasColumnName("ID_ATENDIMENTO_ITEM");
        builder.Property(e => e.IdAtendimentoVendedor).HasColumnName("ID_ATENDIMENTO_VENDEDOR");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        // Neither relationship cascades in the database. The foreign keys are also primary key
        // columns, so they cannot be set to null, and these rows have to be removed before their
        // item or vendedor is deleted.
        builder.HasOne(d => d.LjvAtendimentoItem).WithMany(p => p.LjvAtendimentoItemVendedores)
            .HasForeignKey(d => d.IdAtendimentoItem)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_ATENDIMENTO_IT_98BC88D0");

        builder.HasOne(d => d.LjvAtendimentoVendedor).WithMany(p => p.LjvAtendimentoItemVendedores)
            .HasForeignKey(d => d.IdAtendimentoVendedor)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_ATENDIMENTO_IT_C1EFF210");
    }
}

/*
 * Maps the detail entity onto LX_STK.STK_ROMANEIO_DETALHE as a one-to-one extension of a romaneio
 * item. Its primary key is also the foreign key to that item, and it adds a location, a lot and a
 * serial number with their own links and indexes.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class StkRomaneioDetalheMap : IEntityTypeConfiguration<StkRomaneioDetalhe>
    {
        public void Configure(EntityTypeBuilder<StkRomaneioDetalhe> builder)
        {
            builder.HasKey(e => e.IdStkRomaneioItem)
                    .HasName("XPK_STK_ROMANEIO_DETALHE");

            builder.ToTable("STK_ROMANEIO_DETALHE", "LX_STK");

            builder.HasIndex(e => e.IdStkLocalizacao, "IX_ID_STK_LOCALIZACAO");

            builder.HasIndex(e => e.IdStkLote, "IX_ID_STK_LOTE");

            builder.HasIndex(e => e.IdStkRomaneioItem, "IX_ID_STK_ROMANEIO_ITEM");

            // The database never generates this key because it is the owning item's key. Callers
            // set it, or EF Core fills it from a tracked navigation, before saving.
            builder.Property(e => e.IdStkRomaneioItem)
                .ValueGeneratedNever()
                .HasColumnName("ID_STK_ROMANEIO_ITEM");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdStkLocalizacao).HasColumnName("ID_STK_LOCALIZACAO");

            builder.Property(e => e.IdStkLote).HasColumnName("ID_STK_LOTE");

            // Non-Unicode with a maximum length of 40, so the column is varchar(40).
            builder.Property(e => e.NumeroSerie)
                .HasMaxLength(40)
                .IsUnicode(false)
                .HasColumnName("NUMERO_SERIE");

            builder.HasOne(d => d.IdStkLocalizacaoNavigation)
                .WithMany(p => p.StkRomaneioDetalhes)
                .HasForeignKey(d => d.IdStkLocalizacao)
                .HasConstraintName("FK_STK_ROMANEIO_DETAL_DA35DDBB");

            builder.HasOne(d => d.IdStkLoteNavigation)
                .WithMany(p => p.StkRomaneioDetalhes)
                .HasForeignKey(d => d.IdStkLote)
                .HasConstraintName("FK_STK_ROMANEIO_DETAL_55A5333C");

            // In a one-to-one, EF Core cannot tell which side is dependent, so
            // HasForeignKey<StkRomaneioDetalhe> makes this entity the dependent. Each item has at
            // most one detail.
            builder.HasOne(d => d.IdStkRomaneioItemNavigation)
                .WithOne(p => p.StkRomaneioDetalhe)
                .HasForeignKey<StkRomaneioDetalhe>(d => d.IdStkRomaneioItem)
                .HasConstraintName("FK_STK_ROMANEIO_DETAL_8EB70729");
        }
    }
}

/*
 * Maps the adjustment detail entity to STK_ROMANEIO_AJUSTE_DETALHE in schema LX_STK. Its key is
 * also a foreign key to its item, which makes a one-to-one link that shares the primary key.
 * Location and lot are many-to-one links with no explicit delete rule, so EF Core derives that
 * rule from whether each foreign key is nullable.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class StkRomaneioAjusteDetalheMap : IEntityTypeConfiguration<StkRomaneioAjusteDetalhe>
{
    public void Configure(EntityTypeBuilder<StkRomaneioAjusteDetalhe> builder)
    {
        builder.HasKey(e => e.IdStkRomaneioAjusteItem).HasName("XPK_STK_ROMANEIO_AJUSTE_DETALHE");

        builder.ToTable("STK_ROMANEIO_AJUSTE_DETALHE", "LX_STK");

        builder.HasIndex(e => e.IdStkLocalizacao, "IX_ID_STK_LOCALIZACAO");

        builder.HasIndex(e => e.IdStkLote, "IX_ID_STK_LOTE");

        builder.HasIndex(e => e.IdStkRomaneioAjusteItem, "IX_ID_STK_ROMANEIO_AJUSTE_ITEM");

        // The key must equal the related item's key, so the database must not generate it.
        builder.Property(e => e.IdStkRomaneioAjusteItem)
            .ValueGeneratedNever()
            .HasColumnName("ID_STK_ROMANEIO_AJUSTE_ITEM");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdStkLocalizacao).HasColumnName("ID_STK_LOCALIZACAO");
        builder.Property(e => e.IdStkLote).HasColumnName("ID_STK_LOTE");
        // IsUnicode(false) with a length of 40 gives a non-Unicode column holding at most 40
        // characters.
        builder.Property(e => e.NumeroSerie)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("NUMERO_SERIE");

        builder.HasOne(d => d.IdStkLocalizacaoNavigation).WithMany(p => p.StkRomaneioAjusteDetalhes)
            .HasForeignKey(d => d.IdStkLocalizacao)
            .HasConstraintName("FK_STK_ROMANEIO_AJUST_A30EE90D");

        builder.HasOne(d => d.IdStkLoteNavigation).WithMany(p => p.StkRomaneioAjusteDetalhes)
            .HasForeignKey(d => d.IdStkLote)
            .HasConstraintName("FK_STK_ROMANEIO_AJUST_9A90D69C");

        // HasForeignKey<StkRomaneioAjusteDetalhe> makes this class the dependent side, so each
        // item has at most one detail row, and that row carries the item's id as its own key.
        builder.HasOne(d => d.IdStkRomaneioAjusteItemNavigation).WithOne(p => p.StkRomaneioAjusteDetalhe)
            .HasForeignKey<StkRomaneioAjusteDetalhe>(d => d.IdStkRomaneioAjusteItem)
            .HasConstraintName("FK_STK_ROMANEIO_AJUST_013355D9");
    }
}

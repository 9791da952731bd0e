/*
 * Maps StkColetaItemDetalhe to table STK_COLETA_ITEM_DETALHE in schema LX_STK and links it
 * one-to-one to a coleta item through its own key, and many-to-one to a localizacao and a lote.
 * Index and constraint names are fixed so the model matches names already in the database.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class StkColetaItemDetalheMap : IEntityTypeConfiguration<StkColetaItemDetalhe>
{
    public void Configure(EntityTypeBuilder<StkColetaItemDetalhe> builder)
    {
        builder.HasKey(e => e.IdColetaItem).HasName("XPK_STK_COLETA_ITEM_DETALHE");

        builder.ToTable("STK_COLETA_ITEM_DETALHE", "LX_STK");

        builder.HasIndex(e => e.IdColetaItem, "IX_ID_COLETA_ITEM");

        builder.HasIndex(e => e.IdStkLocalizacao, "IX_ID_STK_LOCALIZACAO");

        builder.HasIndex(e => e.IdStkLote, "IX_ID_STK_LOTE");

        // No value is generated because IdColetaItem is both the key and the one-to-one foreign
        // key: it must come from the related item, either set directly or through
        // IdColetaItemNavigation, before saving.
        builder.Property(e => e.IdColetaItem)
            .ValueGeneratedNever()
            .HasColumnName("ID_COLETA_ITEM");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdStkLocalizacao)
            .HasColumnName("ID_STK_LOCALIZACAO");
        builder.Property(e => e.IdStkLote).HasColumnName("ID_STK_LOTE");
        builder.Property(e => e.NumeroSerie)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("NUMERO_SERIE");
        builder.Property(e => e.ObsItem)
            .IsUnicode(false)
            .HasColumnName("OBS_ITEM");

        // HasForeignKey<StkColetaItemDetalhe> makes this entity the dependent side, so each coleta
        // item has at most one detail row, and that row shares the item's id.
        builder.HasOne(d => d.IdColetaItemNavigation).WithOne(p => p.StkColetaItemDetalhe)
            .HasForeignKey<StkColetaItemDetalhe>(d => d.IdColetaItem)
            .HasConstraintName("FK_STK_COLETA_ITEM_DE_2D1B4582");

        builder.HasOne(d => d.IdStkLocalizacaoNavigation).WithMany(p => p.StkColetaItemDetalhes)
            .HasForeignKey(d => d.IdStkLocalizacao)
            .HasConstraintName("FK_STK_COLETA_ITEM_DE_5AB733D9");

        builder.HasOne(d => d.IdStkLoteNavigation).WithMany(p => p.StkColetaItemDetalhes)
            .HasForeignKey(d => d.IdStkLote)
            .HasConstraintName("FK_STK_COLETA_ITEM_DE_E58ABAF0");
    }
}

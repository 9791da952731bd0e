/*
 * Maps PrdSkuVendaSugestao onto LX_PRD.PRD_SKU_VENDA_SUGESTAO, tying a sold SKU to a suggested SKU
 * and article. Each of the three foreign keys gets an index and a relationship, and the
 * relationships differ in what happens when the referenced row is deleted.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdSkuVendaSugestaoMap : IEntityTypeConfiguration<PrdSkuVendaSugestao>
{
    public void Configure(EntityTypeBuilder<PrdSkuVendaSugestao> builder)
    {
        builder.HasKey(e => e.IdSkuVendaSugestao)
            .HasName("XPK_PRD_SKU_VENDA_SUGESTAO");

        builder.ToTable("PRD_SKU_VENDA_SUGESTAO", "LX_PRD");

        builder.HasIndex(e => e.IdArtigoSugerido, "IX_ID_ARTIGO_SUGERIDO");

        builder.HasIndex(e => e.IdSkuSugerido, "IX_ID_SKU_SUGERIDO");

        builder.HasIndex(e => e.IdSkuVenda, "IX_ID_SKU_VENDA");

        // No column types or lengths are set for these columns, so EF Core derives each type from
        // the CLR property type.
        builder.Property(e => e.IdSkuVendaSugestao).HasColumnName("ID_SKU_VENDA_SUGESTAO");
        builder.Property(e => e.IdArtigoSugerido).HasColumnName("ID_ARTIGO_SUGERIDO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdSkuSugerido).HasColumnName("ID_SKU_SUGERIDO");
        builder.Property(e => e.IdSkuVenda).HasColumnName("ID_SKU_VENDA");
        builder.Property(e => e.IndicaVarianteFixa01).HasColumnName("INDICA_VARIANTE_FIXA_01");
        builder.Property(e => e.IndicaVarianteFixa02).HasColumnName("INDICA_VARIANTE_FIXA_02");
        builder.Property(e => e.IndicaVarianteFixa03).HasColumnName("INDICA_VARIANTE_FIXA_03");
        builder.Property(e => e.IndicaVarianteFixa04).HasColumnName("INDICA_VARIANTE_FIXA_04");
        builder.Property(e => e.IndicaVarianteFixa05).HasColumnName("INDICA_VARIANTE_FIXA_05");
        builder.Property(e => e.ItemSugestao).HasColumnName("ITEM_SUGESTAO");
        builder.Property(e => e.LxTipoRelacao).HasColumnName("LX_TIPO_RELACAO");
        builder.Property(e => e.OrdemSku).HasColumnName("ORDEM_SKU");
        builder.Property(e => e.PermiteSugestaoInversa).HasColumnName("PERMITE_SUGESTAO_INVERSA");

        // Cascade makes EF Core delete tracked suggestion rows along with their suggested article,
        // and migrations create this constraint as ON DELETE CASCADE.
        builder.HasOne(d => d.IdArtigoSugeridoNavigation)
            .WithMany(p => p.PrdSkuVendaSugestaos)
            .HasForeignKey(d => d.IdArtigoSugerido)
            .OnDelete(DeleteBehavior.Cascade)
            .HasConstraintName("FK_PRD_SKU_VENDA_SUGE_B2E0C36A");

        // No OnDelete is given, so EF Core's convention decides: Cascade if IdSkuSugerido is
        // required, ClientSetNull if it is optional.
        builder.HasOne(d => d.IdSkuSugeridoNavigation)
            .WithMany(p => p.PrdSkuVendaSugestaoSkuSugeridos)
            .HasForeignKey(d => d.IdSkuSugerido)
            .HasConstraintName("FK_PRD_SKU_VENDA_SUGE_6B143944");

        // ClientSetNull nulls IdSkuVenda only on tracked rows. The database does not cascade, so
        // deleting a sold SKU that unloaded rows still reference fails on this constraint.
        builder.HasOne(d => d.IdSkuVendaNavigation)
            .WithMany(p => p.PrdSkuVendaSugestaoIdSkuVendas)
            .HasForeignKey(d => d.IdSkuVenda)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_SKU_VENDA_SUGE_FF521CC9");
    }
}

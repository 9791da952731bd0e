/*
 * EF Core mapping for StkSkuSobMedidum onto table LX_STK.STK_SKU_SOB_MEDIDA. Each row ties an
 * attribute, an attribute definition and a serial number to a text value. The three foreign-key
 * columns each get their own non-unique index and a many-to-one link whose delete behavior is
 * ClientSetNull.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class StkSkuSobMedidumMap : IEntityTypeConfiguration<StkSkuSobMedidum>
{
    public void Configure(EntityTypeBuilder<StkSkuSobMedidum> builder)
    {
        builder.HasKey(e => e.IdStkSkuSobMedida).HasName("XPK_STK_SKU_SOB_MEDIDA");

        builder.ToTable("STK_SKU_SOB_MEDIDA", "LX_STK");

        // These indexes set no fill factor, unlike the stock balance indexes, so the server
        // default applies. None of them is unique, so repeated combinations are allowed.
        builder.HasIndex(e => e.IdAtributo, "IX_ID_ATRIBUTO");
        builder.HasIndex(e => e.IdAtributoDefinicao, "IX_ID_ATRIBUTO_DEFINICAO");
        builder.HasIndex(e => e.IdStkNumeroSerie, "IX_ID_STK_NUMERO_SERIE");

        builder.Property(e => e.IdStkSkuSobMedida).HasColumnName("ID_STK_SKU_SOB_MEDIDA");
        builder.Property(e => e.IdAtributo).HasColumnName("ID_ATRIBUTO");
        builder.Property(e => e.IdAtributoDefinicao).HasColumnName("ID_ATRIBUTO_DEFINICAO");
        // ID_BELTARO is mapped as a plain column here. It has no index and no relationship.
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdStkNumeroSerie).HasColumnName("ID_STK_NUMERO_SERIE");
        // IsUnicode(false) with HasMaxLength(70) maps to varchar(70), so text longer than 70
        // characters does not fit in the column.
        builder.Property(e => e.ValorVariante).IsUnicode(false).HasMaxLength(70).HasColumnName("VALOR_VARIANTE");

        // With ClientSetNull, deleting a tracked attribute makes EF set IdAtributo to null only on
        // loaded rows. The database constraint itself does not cascade.
        builder.HasOne(d => d.IdAtributoNavigation).WithMany(p => p.StkSkuSobMedida)
            .HasForeignKey(d => d.IdAtributo)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_STK_SKU_SOB_MEDIDA_79138766");

        builder.HasOne(d => d.IdAtributoDefinicaoNavigation).WithMany(p => p.StkSkuSobMedida)
            .HasForeignKey(d => d.IdAtributoDefinicao)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_STK_SKU_SOB_MEDIDA_4DAE4C20");

        builder.HasOne(d => d.IdStkNumeroSerieNavigation).WithMany(p => p.StkSkuSobMedida)
            .HasForeignKey(d => d.IdStkNumeroSerie)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_STK_SKU_SOB_MEDIDA_FCC665B8");
    }
}

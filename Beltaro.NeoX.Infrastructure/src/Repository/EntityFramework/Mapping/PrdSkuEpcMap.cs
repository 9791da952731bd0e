/*
 * Maps the EPC entity onto LX_PRD.PRD_SKU_EPC. Each row ties an EPC code to a SKU and can also
 * point to one barcode and one romaneio item, along with store, branch, movement and integration
 * columns. All three relationships use ClientSetNull, so EF nulls the foreign keys only on tracked
 * rows and the database does not cascade.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdSkuEpcMap : IEntityTypeConfiguration<PrdSkuEpc>
{
    public void Configure(EntityTypeBuilder<PrdSkuEpc> builder)
    {
        // Only column names are mapped, so every column type here comes from EF conventions for
        // the entity's property types.
        builder.ToTable("PRD_SKU_EPC", "LX_PRD");

        builder.HasKey(e => e.IdPrdSkuEpc).HasName("XPK_PRD_SKU_EPC");

        builder.Property(e => e.IdPrdSkuEpc).HasColumnName("ID_PRD_SKU_EPC");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdSku).HasColumnName("ID_SKU");
        builder.Property(e => e.CodigoEpc).HasColumnName("CODIGO_EPC");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.DataAlteracao).HasColumnName("DATA_ALTERACAO");
        builder.Property(e => e.IdSkuCodigoBarra).HasColumnName("ID_SKU_CODIGO_BARRA");
        builder.Property(e => e.UltimoTipoMov).HasColumnName("ULTIMO_TIPO_MOV");
        builder.Property(e => e.IdStkRomaneioItem).HasColumnName("ID_STK_ROMANEIO_ITEM");
        builder.Property(e => e.IdSistemaIntegracao).HasColumnName("ID_SISTEMA_INTEGRACAO");

        // Many EPC rows can share one SKU. Deleting a SKU that still has untracked EPC rows fails
        // on this constraint.
        builder.HasOne(d => d.PrdSkuProduto).WithMany(p => p.PrdSkuEpcs)
            .HasForeignKey(d => d.IdSku)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_SKU_EPC_2B4ECCE4");

        // One-to-one: the model allows at most one EPC per romaneio item, keyed by
        // IdStkRomaneioItem on the EPC side.
        builder.HasOne(d => d.StkRomaneioItem).WithOne(p => p.PrdSkuEpc)
            .HasForeignKey<PrdSkuEpc>(d => d.IdStkRomaneioItem)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_SKU_EPC_C0309579");

        // Also one-to-one: a barcode row can be linked to at most one EPC through
        // IdSkuCodigoBarra.
        builder.HasOne(d => d.PrdSkuCodigoBarra).WithOne(p => p.PrdSkuEpc)
            .HasForeignKey<PrdSkuEpc>(d => d.IdSkuCodigoBarra)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_SKU_EPC_EAA00464");
    }
}

/*
 * Maps StkRomaneioItemRelacao onto STK_ROMANEIO_ITEM_RELACAO in the LX_STK schema. Each row holds
 * a quantity and refers to other entities through three foreign keys: IdRomaneioNfRelacionada,
 * IdStkRomaneioItem and IdStkRomaneioItemRelacionado. Each foreign key gets its own index and its
 * own named relationship, which EF Core reads when it builds the model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class StkRomaneioItemRelacaoMap : IEntityTypeConfiguration<StkRomaneioItemRelacao>
{
    public void Configure(EntityTypeBuilder<StkRomaneioItemRelacao> builder)
    {
        builder.HasKey(e => e.IdRomaneioItemRelacao).HasName("XPK_STK_ROMANEIO_ITEM_RELACAO");

        builder.ToTable("STK_ROMANEIO_ITEM_RELACAO", "LX_STK");

        builder.HasIndex(e => e.IdRomaneioNfRelacionada, "IX_ID_ROMANEIO_NF_RELACIONADA");

        builder.HasIndex(e => e.IdStkRomaneioItem, "IX_ID_STK_ROMANEIO_ITEM");

        builder.HasIndex(e => e.IdStkRomaneioItemRelacionado, "IX_ID_STK_ROMANEIO_ITEM_RELACIONADO");

        builder.Property(e => e.IdRomaneioItemRelacao).HasColumnName("ID_ROMANEIO_ITEM_RELACAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdRomaneioNfRelacionada).HasColumnName("ID_ROMANEIO_NF_RELACIONADA");
        builder.Property(e => e.IdStkRomaneioItem).HasColumnName("ID_STK_ROMANEIO_ITEM");
        builder.Property(e => e.IdStkRomaneioItemRelacionado).HasColumnName("ID_STK_ROMANEIO_ITEM_RELACIONADO");
        // This column uses the same numeric(15, 5) precision as QTDE_ROMANEIO_ITEM on
        // STK_ROMANEIO_ITEM, so a quantity copied between the tables fits without rounding.
        builder.Property(e => e.QtdeRomaneioItem)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("QTDE_ROMANEIO_ITEM");

        builder.HasOne(d => d.IdRomaneioNfRelacionadaNavigation).WithMany(p => p.StkRomaneioItemRelacaos)
            .HasForeignKey(d => d.IdRomaneioNfRelacionada)
            .HasConstraintName("FK_STK_ROMANEIO_ITEM__D4B64046");

        // The two item foreign keys are mapped as separate relationships, each with its own
        // collection on the principal, so EF keeps them apart instead of merging them. Neither
        // sets OnDelete, so each uses EF's default for its nullability.
        builder.HasOne(d => d.IdStkRomaneioItemNavigation).WithMany(p => p.StkRomaneioItemRelacaoIdStkRomaneioItemNavigations)
            .HasForeignKey(d => d.IdStkRomaneioItem)
            .HasConstraintName("FK_STK_ROMANEIO_ITEM__37786575");

        builder.HasOne(d => d.IdStkRomaneioItemRelacionadoNavigation).WithMany(p => p.StkRomaneioItemRelacaoIdStkRomaneioItemRelacionadoNavigations)
            .HasForeignKey(d => d.IdStkRomaneioItemRelacionado)
            .HasConstraintName("FK_STK_ROMANEIO_ITEM__FCEBEE89");
    }
}

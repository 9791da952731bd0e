/*
 * Maps the PrdSkuCest entity onto LX_PRD.PRD_SKU_CEST for Entity Framework Core. The mapping gives
 * it a named key, one index per lookup column and four many-to-one links whose principals expose
 * PrdSkuCests collections. Configure only records this metadata on the builder while the model is
 * built.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdSkuCestMap : IEntityTypeConfiguration<Beltaro.NeoX.Entity.PrdSkuCest>
{
    public void Configure(EntityTypeBuilder<Beltaro.NeoX.Entity.PrdSkuCest> builder)
    {
        builder.HasKey(e => e.IdSkuCest).HasName("XPK_PRD_SKU_CEST");

        builder.ToTable("PRD_SKU_CEST", "LX_PRD");

        builder.HasIndex(e => e.IdCest, "IX_ID_CEST");

        builder.HasIndex(e => e.IdFinalidade, "IX_ID_FINALIDADE");

        builder.HasIndex(e => e.IdOperacao, "IX_ID_OPERACAO");

        builder.HasIndex(e => e.IdSku, "IX_ID_SKU");

        builder.HasIndex(e => e.IdUf, "IX_ID_UF");

        builder.Property(e => e.IdSkuCest).HasColumnName("ID_SKU_CEST");
        builder.Property(e => e.IdCest).HasColumnName("ID_CEST");
        builder.Property(e => e.IdFinalidade).HasColumnName("ID_FINALIDADE");
        // ID_BELTARO is mapped as a plain column, with no index or relationship set here.
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdOperacao).HasColumnName("ID_OPERACAO");
        builder.Property(e => e.IdSku).HasColumnName("ID_SKU");
        builder.Property(e => e.IdUf).HasColumnName("ID_UF");

        // ClientSetNull stops EF from asking for a cascade: when a loaded CEST or SKU is deleted,
        // EF nulls the key on tracked PrdSkuCest rows, and rows that are not loaded are left to
        // the database constraint.
        builder.HasOne(d => d.IdCestNavigation).WithMany(p => p.PrdSkuCests)
            .HasForeignKey(d => d.IdCest)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_SKU_CEST_4C256E97");

        // The Finalidade and Operacao links use EF's default delete behaviour, which follows
        // whether IdFinalidade and IdOperacao are nullable.
        builder.HasOne(d => d.IdFinalidadeNavigation).WithMany(p => p.PrdSkuCests)
            .HasForeignKey(d => d.IdFinalidade)
            .HasConstraintName("FK_PRD_SKU_CEST_C66ECB98");

        builder.HasOne(d => d.IdOperacaoNavigation).WithMany(p => p.PrdSkuCests)
            .HasForeignKey(d => d.IdOperacao)
            .HasConstraintName("FK_PRD_SKU_CEST_768BA533");

        builder.HasOne(d => d.IdSkuNavigation).WithMany(p => p.PrdSkuCests)
            .HasForeignKey(d => d.IdSku)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_SKU_CEST_DCD21E2A");
    }
}

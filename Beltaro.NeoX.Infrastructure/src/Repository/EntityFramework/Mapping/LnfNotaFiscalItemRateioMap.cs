/*
 * Entity Framework Core mapping of LnfNotaFiscalItemRateio onto table
 * LX_LNF.LNF_NOTA_FISCAL_ITEM_RATEIO, setting its key, column names and SQL types, five
 * single-column indexes and three foreign keys whose delete behaviour depends on the parent.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfNotaFiscalItemRateioMap : IEntityTypeConfiguration<LnfNotaFiscalItemRateio>
{
    public void Configure(EntityTypeBuilder<LnfNotaFiscalItemRateio> builder)
    {
        builder.HasKey(e => e.IdNotaFiscalItemRateio).HasName("PK_LX_LNF.LNF_NOTA_FISCAL_ITEM_RATEIO");

        builder.ToTable("LNF_NOTA_FISCAL_ITEM_RATEIO", "LX_LNF");

        // Fill factor 80 makes SQL Server leave about a fifth of each index leaf page empty when
        // the index is built, giving new rows room before pages split; the four indexes below do
        // the same.
        builder.HasIndex(e => e.IdCentroResultado, "IX_ID_CENTRO_RESULTADO").HasFillFactor(80);

        builder.HasIndex(e => e.IdContaFinanceira, "IX_ID_CONTA_FINANCEIRA").HasFillFactor(80);

        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ").HasFillFactor(80);

        builder.HasIndex(e => e.IdNotaFiscalItemEntrada, "IX_ID_NOTA_FISCAL_ITEM_ENTRADA").HasFillFactor(80);

        builder.HasIndex(e => e.IdNotaFiscalItemSaida, "IX_ID_NOTA_FISCAL_ITEM_SAIDA").HasFillFactor(80);

        builder.Property(e => e.IdNotaFiscalItemRateio)
            .HasColumnName("ID_NOTA_FISCAL_ITEM_RATEIO");
        builder.Property(e => e.DataCompetencia).HasColumnType("datetime").HasColumnName("DATA_COMPETENCIA");
        builder.Property(e => e.IdCentroResultado).HasColumnName("ID_CENTRO_RESULTADO");
        builder.Property(e => e.IdContaFinanceira).HasColumnName("ID_CONTA_FINANCEIRA");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdNotaFiscalItemEntrada).HasColumnName("ID_NOTA_FISCAL_ITEM_ENTRADA");
        builder.Property(e => e.IdNotaFiscalItemSaida).HasColumnName("ID_NOTA_FISCAL_ITEM_SAIDA");
        // numeric(15, 2) allows 13 digits before the point and 2 after, so 33.33 fits but 33.3333
        // cannot keep its last two decimals; the value column below has the same limit.
        builder.Property(e => e.PercentualRateioItem).HasColumnType("numeric(15, 2)").HasColumnName("PERCENTUAL_RATEIO_ITEM");
        builder.Property(e => e.ValorRateioItem).HasColumnType("numeric(15, 2)").HasColumnName("VALOR_RATEIO_ITEM");

        // ClientSetNull puts no cascade in the database: EF Core nulls IdFilialPfj only on loaded
        // dependents, and other rows still pointing at the filial block its deletion.
        builder.HasOne(d => d.IdFilialPfjNavigation).WithMany(p => p.LnfNotaFiscalItemRateios)
            .HasForeignKey(d => d.IdFilialPfj)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_2CCC03F1");

        // Cascade removes the allocation rows when their incoming item is deleted; the outgoing
        // item relationship below works the same way.
        builder.HasOne(d => d.IdNotaFiscalItemEntradaNavigation).WithMany(p => p.LnfNotaFiscalItemRateios)
            .HasForeignKey(d => d.IdNotaFiscalItemEntrada)
            .OnDelete(DeleteBehavior.Cascade)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_F86094B9");

        builder.HasOne(d => d.IdNotaFiscalItemSaidaNavigation).WithMany(p => p.LnfNotaFiscalItemRateios)
            .HasForeignKey(d => d.IdNotaFiscalItemSaida)
            .OnDelete(DeleteBehavior.Cascade)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_FAC792FA");
    }
}

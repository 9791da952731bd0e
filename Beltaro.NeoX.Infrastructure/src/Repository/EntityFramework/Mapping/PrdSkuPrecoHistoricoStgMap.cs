/*
 * Maps the keyless PrdSkuPrecoHistoricoStg entity onto the staging table
 * PRD_SKU_PRECO_HISTORICO_STG in LX_PRD, with column names and SQL types for its date, identifier
 * and price columns.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdSkuPrecoHistoricoStgMap : IEntityTypeConfiguration<PrdSkuPrecoHistoricoStg>
    {
        public void Configure(EntityTypeBuilder<PrdSkuPrecoHistoricoStg> builder)
        {
            // Without a key, EF never tracks these rows. They can be queried, but SaveChanges
            // cannot insert, update or delete them.
            builder.HasNoKey();

            builder.ToTable("PRD_SKU_PRECO_HISTORICO_STG", "LX_PRD");

            // datetime keeps the time of day, unlike the date column of the history table.
            builder.Property(e => e.DataSkuPreco)
                .HasColumnType("datetime")
                .HasColumnName("DATA_SKU_PRECO");
            builder.Property(e => e.DataSkuPrecoDe)
                .HasColumnType("datetime")
                .HasColumnName("DATA_SKU_PRECO_DE");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
            builder.Property(e => e.IdPrdSkuRemarcacao).HasColumnName("ID_PRD_SKU_REMARCACAO");
            builder.Property(e => e.IdSku).HasColumnName("ID_SKU");
            builder.Property(e => e.IdTabPreco).HasColumnName("ID_TAB_PRECO");
            // numeric(18, 0) stores no decimal places, so a price such as 12.345 cannot be kept
            // with its fraction.
            builder.Property(e => e.Preco)
                .HasColumnType("numeric(18, 0)")
                .HasColumnName("PRECO");
        }
    }
}

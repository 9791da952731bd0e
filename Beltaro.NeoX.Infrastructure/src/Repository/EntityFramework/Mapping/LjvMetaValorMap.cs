/*
 * Configures how EF Core stores LjvMetaValor rows: key, indexes, decimal column types and the
 * foreign keys IdLoja and IdMetaPeriodo. Through IdMetaPeriodo, each LjvMetaPeriodo row mapped in
 * LjvMetaPeriodoMap can own many of these value rows.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    /// <summary>
    /// Maps daily target values to LJV_META_VALOR, one row per period, date and IdBeltaro.
    /// </summary>
    public class LjvMetaValorMap : IEntityTypeConfiguration<LjvMetaValor>
    {
        public void Configure(EntityTypeBuilder<LjvMetaValor> builder)
        {
            builder.HasKey(e => e.IdMetaValor)
                .HasName("XPK_LJV_META_VALOR");

            builder.ToTable("LJV_META_VALOR", "LX_LJV");

            // Fill factor 95 leaves about 5% of each leaf page of IX_ID_LOJA free when SQL Server
            // builds or rebuilds the index, giving room for new rows before pages split.
            builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdMetaPeriodo, "IX_ID_META_PERIODO");

            // Unique on (IdMetaPeriodo, DataMeta, IdBeltaro): saving a second value for the same
            // period, day and IdBeltaro fails with a unique-key violation instead of adding a
            // duplicate.
            builder.HasIndex(e => new { e.IdMetaPeriodo, e.DataMeta, e.IdBeltaro }, "XAK1_LJV_META_VALOR")
                .IsUnique();

            builder.HasIndex(e => e.DataMeta, "XIE1_LJV_META_VALOR");

            // This index shares its leading columns with XAK1, so it serves lookups by period and
            // date without IdBeltaro.
            builder.HasIndex(e => new { e.IdMetaPeriodo, e.DataMeta }, "XIE3_LJV_META_VALOR");

            builder.Property(e => e.IdMetaValor)
                .HasColumnName("ID_META_VALOR");

            // The date type keeps only the day, and DataMeta is part of XAK1, so two values for
            // the same period and IdBeltaro whose times differ on one day still collide.
            builder.Property(e => e.DataMeta)
                .HasColumnType("date")
                .HasColumnName("DATA_META");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdLoja)
                .HasColumnName("ID_LOJA");

            builder.Property(e => e.IdMetaPeriodo)
                .HasColumnName("ID_META_PERIODO");

            builder.Property(e => e.PorcReceitaFidelidade)
                .HasColumnType("numeric(5, 2)")
                .HasColumnName("PORC_RECEITA_FIDELIDADE");

            builder.Property(e => e.PorcResgateFidelidade)
                .HasColumnType("numeric(5, 2)")
                .HasColumnName("PORC_RESGATE_FIDELIDADE");

            // numeric(18, 10) allows eight digits before the point and ten after, so one thirtieth
            // is held as 0.0333333333.
            builder.Property(e => e.PorcValorData)
                .HasColumnType("numeric(18, 10)")
                .HasColumnName("PORC_VALOR_DATA");

            builder.Property(e => e.QtdeItemTicket)
                .HasColumnType("numeric(15, 5)")
                .HasColumnName("QTDE_ITEM_TICKET");

            // Here QTDE_TICKET and, below, VOLUME are numeric(15, 5), unlike in LjvMetaPeriodo
            // where they have no explicit type, so daily values can carry five decimals.
            builder.Property(e => e.QtdeTicket)
                .HasColumnType("numeric(15, 5)")
                .HasColumnName("QTDE_TICKET");

            builder.Property(e => e.ValorMedioTicket)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_MEDIO_TICKET");

            builder.Property(e => e.ValorTotal)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_TOTAL");

            builder.Property(e => e.Volume)
                .HasColumnType("numeric(15, 5)")
                .HasColumnName("VOLUME");

            // Deleting the IdLoja parent through the context sets IdLoja to null on tracked value
            // rows rather than cascading; the IdMetaPeriodo relationship below has no OnDelete and
            // takes EF's default for its nullability.
            builder.HasOne(d => d.IdLojaNavigation)
                .WithMany(p => p.LjvMetaValors)
                .HasForeignKey(d => d.IdLoja)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LJV_META_VALOR_068D55ED");

            builder.HasOne(d => d.IdMetaPeriodoNavigation)
                .WithMany(p => p.LjvMetaValors)
                .HasForeignKey(d => d.IdMetaPeriodo)
                .HasConstraintName("FK_LJV_META_VALOR_7951B473");
        }
    }
}

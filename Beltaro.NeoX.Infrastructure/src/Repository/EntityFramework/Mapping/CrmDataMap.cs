/*
 * Maps CrmData to table LX_CRM.CRM_DATAS, one row per distinct DATA value. The table's clustered
 * index is placed on the date rather than on the key, and every other column is a direct name
 * mapping.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmDataMap : IEntityTypeConfiguration<Entity.CrmData>
{
    public void Configure(EntityTypeBuilder<Entity.CrmData> builder)
    {
        // The key is declared non-clustered so that the clustered index can go on DATA instead,
        // because SQL Server allows only one clustered index per table.
        builder.HasKey(e => e.IdCrmDatas)
            .IsClustered(false)
            .HasName("XPK_CRM_DATAS");

        builder.ToTable("CRM_DATAS", "LX_CRM");

        // Rows are stored in DATA order, and each datetime value may appear only once. Two rows on
        // the same day with different times still count as distinct.
        builder.HasIndex(e => e.Data, "XAK_CRM_DATAS_DATA")
            .IsUnique()
            .IsClustered();

        builder.Property(e => e.IdCrmDatas).HasColumnName("ID_CRM_DATAS");
        builder.Property(e => e.Ano).HasColumnName("ANO");
        builder.Property(e => e.Ano454).HasColumnName("ANO454");
        builder.Property(e => e.AnoSemana454).HasColumnName("ANO_SEMANA_454");
        // SQL Server datetime rounds times to steps of about 1/300 of a second.
        builder.Property(e => e.Data)
            .HasColumnType("datetime")
            .HasColumnName("DATA");
        builder.Property(e => e.Dia).HasColumnName("DIA");
        builder.Property(e => e.DiaDoAno454).HasColumnName("DIA_DO_ANO454");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.Mes).HasColumnName("MES");
        builder.Property(e => e.Mes454).HasColumnName("MES454");
        builder.Property(e => e.Semana454).HasColumnName("SEMANA454");
    }
}

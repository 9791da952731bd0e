/*
 * Maps LjvCargaReshopSyncLog onto LX_LJV.LJV_CARGA_RESHOP_SYNC_LOG, with columns for a load's
 * time, id, type, status and message plus IdBandeiraRede, IdMelravia and IdBeltaro. No
 * relationships or indexes are declared beyond the primary key.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvCargaReshopSyncLogMap : IEntityTypeConfiguration<LjvCargaReshopSyncLog>
{
    public void Configure(EntityTypeBuilder<LjvCargaReshopSyncLog> builder)
    {
        builder.HasKey(e => e.IdCargaReshopSyncLog).HasName("PK__LJV_CARG__E00EF9405A89EDB9");

        builder.ToTable("LJV_CARGA_RESHOP_SYNC_LOG", "LX_LJV");

        builder.Property(e => e.IdCargaReshopSyncLog).HasColumnName("ID_CARGA_RESHOP_SYNC_LOG");
        // The column uses the datetime type, which has a narrower range and coarser precision than
        // DateTime, so fractions of a second can be rounded when saved.
        builder.Property(e => e.CargaDataHora)
            .HasColumnType("datetime")
            .HasColumnName("CARGA_DATA_HORA");
        builder.Property(e => e.CargaId)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("CARGA_ID");
        // No maximum length is given, so the message column has no length limit in the model.
        builder.Property(e => e.CargaMessage)
            .IsUnicode(false)
            .HasColumnName("CARGA_MESSAGE");
        builder.Property(e => e.CargaStatus).HasColumnName("CARGA_STATUS");
        builder.Property(e => e.CargaType)
            .HasMaxLength(30)
            .IsUnicode(false)
            .HasColumnName("CARGA_TYPE");
        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
        builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
    }
}

/*
 * Maps CrmDatasEventoCalendario to table LX_CRM.CRM_DATAS_EVENTO_CALENDARIO. It adds a non-unique
 * index on each of the event id, ID_DATA_INICIAL and ID_DATA_FINAL, and links each row to its
 * calendar event.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmDatasEventoCalendarioMap : IEntityTypeConfiguration<Entity.CrmDatasEventoCalendario>
{
    public void Configure(EntityTypeBuilder<Entity.CrmDatasEventoCalendario> builder)
    {
        builder.HasKey(e => e.IdCrmDatasEventoCalendario)
            .HasName("XPK_CRM_DATAS_EVENTO_CALENDARIO");

        builder.ToTable("CRM_DATAS_EVENTO_CALENDARIO", "LX_CRM");

        builder.HasIndex(e => e.IdCrmEventoCalendario, "IX_ID_CRM_EVENTO_CALENDARIO");

        // ID_DATA_INICIAL and ID_DATA_FINAL each get their own index. This method configures no
        // relationship for either column, so only the event link is set up here as a foreign key.
        builder.HasIndex(e => e.IdDataFinal, "IX_ID_DATA_FINAL");

        builder.HasIndex(e => e.IdDataInicial, "IX_ID_DATA_INICIAL");

        builder.Property(e => e.IdCrmDatasEventoCalendario).HasColumnName("ID_CRM_DATAS_EVENTO_CALENDARIO");
        builder.Property(e => e.IdCrmEventoCalendario).HasColumnName("ID_CRM_EVENTO_CALENDARIO");
        builder.Property(e => e.IdDataFinal).HasColumnName("ID_DATA_FINAL");
        builder.Property(e => e.IdDataInicial).HasColumnName("ID_DATA_INICIAL");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        // Deleting an event does not cascade to its date rows. EF nulls IdCrmEventoCalendario only
        // on the rows it tracks, so untracked rows still pointing at the event make the database
        // reject the delete.
        builder.HasOne(d => d.IdCrmEventoCalendarioNavigation).WithMany(p => p.CrmDatasEventoCalendarios)
            .HasForeignKey(d => d.IdCrmEventoCalendario)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_DATAS_EVENTO_C_EBF55604");
    }
}

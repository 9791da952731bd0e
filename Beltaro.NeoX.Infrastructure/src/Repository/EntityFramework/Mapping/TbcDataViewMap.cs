/*
 * Maps TbcDataView onto the TBC_DATA_VIEW view in schema LX_TBC, tying its year, leap-year flag,
 * date, day and month properties to their columns.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TbcDataViewMap : IEntityTypeConfiguration<TbcDataView>
{
    public void Configure(EntityTypeBuilder<TbcDataView> builder)
    {
        // With no key, EF Core can query these rows but never tracks changes to them or saves
        // them.
        builder.HasNoKey();

        builder.ToView("TBC_DATA_VIEW", "LX_TBC");

        builder.Property(e => e.Ano).HasColumnName("ANO");
        builder.Property(e => e.Bissexto).HasColumnName("BISSEXTO");
        // DATA is given an explicit datetime column type; the other columns keep EF Core's default
        // mapping.
        builder.Property(e => e.Data)
            .HasColumnType("datetime")
            .HasColumnName("DATA");
        builder.Property(e => e.Dia).HasColumnName("DIA");
        builder.Property(e => e.Mes).HasColumnName("MES");
    }
}

/*
 * Configures EF Core storage for CrmEventoCalendario in LX_CRM.CRM_EVENTO_CALENDARIO, with a
 * single-column key, a required 60-character description, a 40-character group description, and
 * the ID_BELTARO and INDICA_DIA_UNICO columns.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmEventoCalendarioMap : IEntityTypeConfiguration<CrmEventoCalendario>
    {
        public void Configure(EntityTypeBuilder<CrmEventoCalendario> builder)
        {
            builder.HasKey(e => e.IdCrmEventoCalendario)
                .HasName("XPK_CRM_EVENTO_CALENDARIO");

            builder.ToTable("CRM_EVENTO_CALENDARIO", "LX_CRM");

            builder.Property(e => e.IdCrmEventoCalendario).HasColumnName("ID_CRM_EVENTO_CALENDARIO");

            builder.Property(e => e.DescEventoCalendario)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_EVENTO_CALENDARIO");

            // Length 40 with IsUnicode(false) maps to varchar(40) on SQL Server.
            builder.Property(e => e.DescGrupoEvento)
                .HasMaxLength(40)
                .IsUnicode(false)
                .HasColumnName("DESC_GRUPO_EVENTO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            // No column type is set, so the SQL type follows the CLR property type through the
            // provider's defaults.
            builder.Property(e => e.IndicaDiaUnico).HasColumnName("INDICA_DIA_UNICO");
        }
    }
}

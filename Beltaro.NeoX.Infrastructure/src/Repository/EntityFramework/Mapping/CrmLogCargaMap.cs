/*
 * Maps CrmLogCarga to LX_CRM.CRM_LOG_CARGA as a standalone table with no relationships. Each row
 * holds start and end times, a procedure name and free log text.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmLogCargaMap : IEntityTypeConfiguration<CrmLogCarga>
{
    public void Configure(EntityTypeBuilder<CrmLogCarga> builder)
    {
        builder.HasKey(e => e.IdLog).HasName("XPK_CRM_LOG_CARGA");

        builder.ToTable("CRM_LOG_CARGA", "LX_CRM");

        builder.Property(e => e.IdLog).HasColumnName("ID_LOG");
        builder.Property(e => e.DataFim)
            .HasColumnType("datetime")
            .HasColumnName("DATA_FIM");
        builder.Property(e => e.DataInicio)
            .HasColumnType("datetime")
            .HasColumnName("DATA_INICIO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // ID_PROCESSO_RFV is a plain column here, and no foreign key is configured for it.
        builder.Property(e => e.IdProcessoRfv).HasColumnName("ID_PROCESSO_RFV");
        builder.Property(e => e.Procedure)
            .IsRequired()
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("PROCEDURE");
        // No length is set, so STR_LOG becomes varchar(max).
        builder.Property(e => e.StrLog).IsUnicode(false).HasColumnName("STR_LOG");
    }
}

/*
 * Configures how Entity Framework Core maps StkRomaneioLog to table LX_STK.STK_ROMANEIO_LOG: its
 * key, column names and types, text limits, and a many-to-one link to StkRomaneio through
 * IdStkRomaneio, whose StkRomaneioLogs collection holds each romaneio's log rows.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class StkRomaneioLogMap : IEntityTypeConfiguration<StkRomaneioLog>
{
    public void Configure(EntityTypeBuilder<StkRomaneioLog> builder)
    {
        // The key and constraint names only affect schema that EF generates, such as migrations;
        // queries rely on the column mappings below.
        builder.HasKey(e => e.IdStkRomaneioLog).HasName("PK__STK_ROMA__E75EF0F65AE9ACEA");

        builder.ToTable("STK_ROMANEIO_LOG", "LX_STK");

        builder.Property(e => e.IdStkRomaneioLog)
            .HasColumnName("ID_STK_ROMANEIO_LOG");
        builder.Property(e => e.DataHora)
            .HasColumnType("datetime")
            .HasColumnName("DATA_HORA");
        // IsUnicode(false) with length 200 maps Descricao to varchar(200) rather than nvarchar.
        builder.Property(e => e.Descricao)
            .HasMaxLength(200)
            .IsUnicode(false)
            .HasColumnName("DESCRICAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdStkRomaneio).HasColumnName("ID_STK_ROMANEIO");
        builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");
        builder.Property(e => e.NomeUsuario)
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasColumnName("NOME_USUARIO");

        builder.HasOne(d => d.IdStkRomaneioNavigation).WithMany(p => p.StkRomaneioLogs)
            .HasForeignKey(d => d.IdStkRomaneio)
            .HasConstraintName("FK_LX_STK.STK_ROMANEIO_LOG_ID_STK_ROMANEIO");
    }
}

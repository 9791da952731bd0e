/*
 * Maps LjvTefLog to LX_LJV.LJV_TEF_LOG. The primary key on IdTefLog is nonclustered, and the
 * clustered index is on DataHoraLog, so rows are stored in log time order. IdAtendimento
 * optionally links each row to the entity behind IdAtendimentoNavigation.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvTefLogMap : IEntityTypeConfiguration<LjvTefLog>
{
    public void Configure(EntityTypeBuilder<LjvTefLog> builder)
    {
        builder.HasKey(e => e.IdTefLog).HasName("XPK_LJV_TEF_LOG").IsClustered(false);

        builder.ToTable("LJV_TEF_LOG", "LX_LJV");

        builder.HasIndex(e => e.IdAtendimento, "IX_ID_ATENDIMENTO");

        builder.HasIndex(e => e.DataHoraLog, "XIE_1_LJV_TEF_LOG").IsClustered();

        // ValueGeneratedNever means the caller must assign IdTefLog. An entity left at the type's
        // default value is inserted with that value, so a second such insert collides on the key.
        builder.Property(e => e.IdTefLog)
            .ValueGeneratedNever()
            .HasColumnName("ID_TEF_LOG");

        // Non-Unicode with no max length, so the column maps to varchar(max) on SQL Server.
        builder.Property(e => e.ConteudoLog)
            .IsUnicode(false)
            .HasColumnName("CONTEUDO_LOG");

        builder.Property(e => e.DataHoraLog)
            .HasColumnType("datetime")
            .HasColumnName("DATA_HORA_LOG");

        builder.Property(e => e.IdAtendimento).HasColumnName("ID_ATENDIMENTO");

        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        builder.Property(e => e.LxTipoLog).HasColumnName("LX_TIPO_LOG");

        builder.HasOne(d => d.IdAtendimentoNavigation)
            .WithMany(p => p.LjvTefLogs)
            .HasForeignKey(d => d.IdAtendimento)
            .HasConstraintName("FK_LJV_TEF_LOG_6E870893");
    }
}

/*
 * Maps TcsArquivoLog to table LX_TCS.TCS_ARQUIVO_LOG with a named key, index and columns, and
 * links each log to a principal through IdArquivo, where it appears in the principal's
 * TcsArquivoLogs collection.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsArquivoLogMap : IEntityTypeConfiguration<TcsArquivoLog>
{
    public void Configure(EntityTypeBuilder<TcsArquivoLog> builder)
    {
        builder.HasKey(e => e.IdArquivoLog).HasName("XPK_TCS_ARQUIVO_LOG");

        builder.ToTable("TCS_ARQUIVO_LOG", "LX_TCS");

        builder.HasIndex(e => e.IdArquivo, "IX_ID_ARQUIVO");

        builder.Property(e => e.IdArquivoLog).HasColumnName("ID_ARQUIVO_LOG");
        // HasColumnType pins the store type to datetime instead of the provider's default mapping
        // for the property.
        builder.Property(e => e.DataLog)
            .HasColumnType("datetime")
            .HasColumnName("DATA_LOG");
        builder.Property(e => e.DescLog)
            .HasMaxLength(1000)
            .IsUnicode(false)
            .HasColumnName("DESC_LOG");
        builder.Property(e => e.IdArquivo).HasColumnName("ID_ARQUIVO");
        builder.Property(e => e.LxTipoLog).HasColumnName("LX_TIPO_LOG");

        builder.HasOne(d => d.IdArquivoNavigation).WithMany(p => p.TcsArquivoLogs)
            .HasForeignKey(d => d.IdArquivo)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TCS_ARQUIVO_LOG_94BEB3BD");
    }
}

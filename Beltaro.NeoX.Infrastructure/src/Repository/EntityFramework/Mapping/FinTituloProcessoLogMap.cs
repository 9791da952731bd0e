/*
 * Maps FinTituloProcessoLog onto LX_FIN.FIN_TITULO_PROCESSO_LOG, the parent that
 * FinTituloProcessoLinhaLog rows point to. It holds a file name, start and end times, a type and a
 * status. It is indexed by IdBeltaro and by LxTipo for lookups on either column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinTituloProcessoLogMap : IEntityTypeConfiguration<FinTituloProcessoLog>
    {
        public void Configure(EntityTypeBuilder<FinTituloProcessoLog> builder)
        {
            builder.HasKey(e => e.IdTituloProcessoLog)
                .HasName("XPK_FIN_TITULO_PROCESSO_LOG");

            builder.ToTable("FIN_TITULO_PROCESSO_LOG", "LX_FIN");

            builder.HasIndex(e => e.IdBeltaro, "IX_ID_BELTARO");

            builder.HasIndex(e => e.LxTipo, "IX_LX_TIPO");

            // No ValueGeneratedNever, so a numeric key is left for the database to generate.
            builder.Property(e => e.IdTituloProcessoLog)
                .HasColumnName("ID_TITULO_PROCESSO_LOG");

            builder.Property(e => e.DataFimProcessamento)
                .HasColumnType("datetime")
                .HasColumnName("DATA_FIM_PROCESSAMENTO");

            builder.Property(e => e.DataInicioProcessamento)
                .HasColumnType("datetime")
                .HasColumnName("DATA_INICIO_PROCESSAMENTO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            // The database default is 1. EF omits this column from inserts when the property holds
            // its CLR default (0 for a number, null if nullable), so such a status is stored as 1.
            builder.Property(e => e.LxStatus)
                .HasDefaultValueSql("((1))")
                .HasColumnName("LX_STATUS");

            builder.Property(e => e.LxTipo).HasColumnName("LX_TIPO");

            // Required non-Unicode varchar(100), so EF's model rejects nothing longer on its own,
            // but SQL Server will.
            builder.Property(e => e.NomeArquivo)
                .IsRequired()
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("NOME_ARQUIVO");
        }
    }
}

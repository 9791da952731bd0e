/*
 * Maps FinTituloProcessoLinhaLog rows, each with a line number, content, a message and a success
 * flag. Each row belongs to one FinTituloProcessoLog through IdTituloProcessoLog. The link to that
 * parent is configured only from this side, and the parent's own map configures its columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinTituloProcessoLinhaLogMap : IEntityTypeConfiguration<FinTituloProcessoLinhaLog>
    {
        public void Configure(EntityTypeBuilder<FinTituloProcessoLinhaLog> builder)
        {
            builder.HasKey(e => e.IdTituloProcessoLinhaLog)
                .HasName("XPK_FIN_TITULO_PROCESSO_LINHA_LOG");

            builder.ToTable("FIN_TITULO_PROCESSO_LINHA_LOG", "LX_FIN");

            builder.HasIndex(e => e.IdTituloProcessoLog, "IX_ID_TITULO_PROCESSO");

            builder.HasIndex(e => e.IdDocMov, "IX_MOVIMENTO");

            // Because the parent id comes first and the success flag second, a query that picks
            // one parent's rows by success can be answered from this index.
            builder.HasIndex(e => new { e.IdTituloProcessoLog, e.successo }, "IX_successO");

            builder.Property(e => e.IdTituloProcessoLinhaLog)
                .HasColumnName("ID_TITULO_PROCESSO_LINHA_LOG");

            // Stored as char(400), so the content is right-padded with spaces; a 10-character
            // value reads back with 390 trailing spaces, which matters when values are compared.
            builder.Property(e => e.Conteudo)
                .IsRequired()
                .HasMaxLength(400)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("CONTEUDO");

            // When this property holds its CLR default, EF leaves it out of the INSERT and SQL
            // Server fills in its current time. The datetime type keeps about 1/300-second
            // precision.
            builder.Property(e => e.DataProcessamento)
                .HasDefaultValueSql("(getdate())")
                .HasColumnType("datetime")
                .HasColumnName("DATA_PROCESSAMENTO");

            builder.Property(e => e.IdDocMov).HasColumnName("ID_DOC_MOV");
            builder.Property(e => e.IdTituloParcela).HasColumnName("ID_TITULO_PARCELA");
            builder.Property(e => e.IdTituloProcessoLog).HasColumnName("ID_TITULO_PROCESSO_LOG");

            builder.Property(e => e.Mensagem)
                .IsRequired()
                .HasMaxLength(500)
                .IsUnicode(false)
                .HasColumnName("MENSAGEM");

            builder.Property(e => e.NumeroLinha).HasColumnName("NUMERO_LINHA");
            builder.Property(e => e.successo).HasColumnName("successO");

            // The database does not cascade deletes of a parent log to these lines.
            builder.HasOne(d => d.IdTituloProcessoLogNavigation)
                .WithMany(p => p.FinTituloProcessoLinhaLogs)
                .HasForeignKey(d => d.IdTituloProcessoLog)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_FIN_TITULO_PROCESSO_LINHA_LOG");
        }
    }
}

/*
 * Maps the closing log entity onto LX_FIN.FIN_FECHAMENTO_LOG with explicit column names, and ties
 * each log row to its closing record through ID_FECHAMENTO. EF Core applies it when the model is
 * built, so these names must match the existing table.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinFechamentoLogMap : IEntityTypeConfiguration<FinFechamentoLog>
{
    public void Configure(EntityTypeBuilder<FinFechamentoLog> builder)
    {
        builder.HasKey(e => e.IdFechamentoLog).HasName("PK_LX_FIN.FIN_FECHAMENTO_LOG");

        builder.ToTable("FIN_FECHAMENTO_LOG", "LX_FIN");

        builder.Property(e => e.IdFechamentoLog).HasColumnName("ID_FECHAMENTO_LOG");
        builder.Property(e => e.DataHora)
            .HasColumnType("datetime")
            .HasColumnName("DATA_HORA");
        // Non-Unicode with a 200-character cap maps to varchar(200), so text past that length
        // fails when saved.
        builder.Property(e => e.Descricao)
            .IsUnicode(false)
            .HasMaxLength(200)
            .HasColumnName("DESCRICAO");
        builder.Property(e => e.IdFechamento).HasColumnName("ID_FECHAMENTO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");
        builder.Property(e => e.NomeUsuario)
            .IsUnicode(false)
            .HasMaxLength(50)
            .HasColumnName("NOME_USUARIO");

        // With ClientSetNull, deleting a tracked closing makes EF null IdFechamento only on the
        // log rows it has loaded. The database itself does not cascade, so log rows that are not
        // loaded still reference the closing and block the delete.
        builder.HasOne(d => d.IdFechamentoNavigation)
            .WithMany(p => p.FinFechamentoLogs)
            .HasForeignKey(d => d.IdFechamento)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_FECHAMENTO_LOG_37224F0A");
    }
}

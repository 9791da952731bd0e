/*
 * Maps credit limit change log rows to FIN_CONTRATO_CREDITO_LIMITE_LOG in schema LX_FIN. Each row
 * records a datetime, the user, the previous limit and a required note. It links to a contract and
 * to a contract dependent, and each of these lists the entry in its own
 * FinContratoCreditoLimiteLogs collection.
 */
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

public class FinContratoCreditoLimiteLogMap : IEntityTypeConfiguration<FinContratoCreditoLimiteLog>
{
    public void Configure(EntityTypeBuilder<FinContratoCreditoLimiteLog> builder)
    {
        builder.HasKey(e => e.IdContratoCreditoLimiteLog).HasName("XPK_FIN_CONTRATO_CREDITO_LIMITE_LOG");

        builder.ToTable("FIN_CONTRATO_CREDITO_LIMITE_LOG", "LX_FIN");

        builder.HasIndex(e => e.IdContratoCredito, "IX_ID_CONTRATO_CREDITO");

        builder.HasIndex(e => e.IdContratoCreditoDependente, "IX_ID_CONTRATO_CREDITO_DEPENDENTE");

        builder.HasIndex(e => e.IdUsuario, "IX_ID_USUARIO");

        builder.Property(e => e.IdContratoCreditoLimiteLog).HasColumnName("ID_CONTRATO_CREDITO_LIMITE_LOG");
        builder.Property(e => e.DataLog)
            .HasColumnType("datetime")
            .HasColumnName("DATA_LOG");
        builder.Property(e => e.IdContratoCredito).HasColumnName("ID_CONTRATO_CREDITO");
        builder.Property(e => e.IdContratoCreditoDependente).HasColumnName("ID_CONTRATO_CREDITO_DEPENDENTE");
        builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");
        builder.Property(e => e.LimiteCreditoAnterior)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("LIMITE_CREDITO_ANTERIOR");
        // Required and non-Unicode with no length limit, so the provider maps it to its unbounded
        // single-byte text type and every log entry must carry a note.
        builder.Property(e => e.ObsLimiteLog)
            .IsRequired()
            .IsUnicode(false)
            .HasColumnName("OBS_LIMITE_LOG");

        builder.HasOne(d => d.IdContratoCreditoNavigation).WithMany(p => p.FinContratoCreditoLimiteLogs)
            .HasForeignKey(d => d.IdContratoCredito)
            .HasConstraintName("FK_FIN_CONTRATO_CREDI_82C3DEF0");

        // Both relationships leave OnDelete at EF's default, which cascades or clears the key
        // depending on whether each foreign key property is nullable.
        builder.HasOne(d => d.IdContratoCreditoDependenteNavigation).WithMany(p => p.FinContratoCreditoLimiteLogs)
            .HasForeignKey(d => d.IdContratoCreditoDependente)
            .HasConstraintName("FK_FIN_CONTRATO_CREDI_C861F912");
    }
}

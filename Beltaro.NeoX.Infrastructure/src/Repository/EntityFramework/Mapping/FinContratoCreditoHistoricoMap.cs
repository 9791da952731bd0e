/*
 * Maps credit contract history entries to FIN_CONTRATO_CREDITO_HISTORICO in schema LX_FIN. Each
 * row has its own key, a datetime, a short note, a responsible name, the acting user and the
 * contract it belongs to, which lists it in FinContratoCreditoHistoricos.
 */
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

public class FinContratoCreditoHistoricoMap : IEntityTypeConfiguration<FinContratoCreditoHistorico>
{
    public void Configure(EntityTypeBuilder<FinContratoCreditoHistorico> builder)
    {
        // The key name contains a dot, but it is the constraint's literal name, not a schema
        // qualifier.
        builder.HasKey(e => e.IdFinContratoCreditoHistorico).HasName("PK_LX_FIN.FIN_CONTRATO_CREDITO_HISTORICO");

        builder.ToTable("FIN_CONTRATO_CREDITO_HISTORICO", "LX_FIN");

        // A fill factor of 80 leaves about 20% of each index page free when the index is built,
        // giving room for new history rows before pages split.
        builder.HasIndex(e => e.IdContratoCredito, "IX_ID_CONTRATO_CREDITO")
                .HasFillFactor(80);

        builder.HasIndex(e => e.IdUsuario, "IX_ID_USUARIO")
                .HasFillFactor(80);

        builder.Property(e => e.IdFinContratoCreditoHistorico).HasColumnName("ID_FIN_CONTRATO_CREDITO_HISTORICO");
        builder.Property(e => e.Anotacao)
            .HasMaxLength(80)
            .IsUnicode(false)
            .HasColumnName("ANOTACAO");
        builder.Property(e => e.Data)
            .HasColumnType("datetime")
            .HasColumnName("DATA");
        builder.Property(e => e.IdContratoCredito).HasColumnName("ID_CONTRATO_CREDITO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");
        builder.Property(e => e.Responsavel)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("RESPONSAVEL");

        builder.HasOne(d => d.IdContratoCreditoNavigation).WithMany(p => p.FinContratoCreditoHistoricos)
            .HasForeignKey(d => d.IdContratoCredito)
            .HasConstraintName("FK_FIN_CONTRATO_CREDI_4ADAD372");
    }
}

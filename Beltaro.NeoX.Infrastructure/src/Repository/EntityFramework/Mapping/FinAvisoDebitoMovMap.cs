/*
 * Maps FinAvisoDebitoMov, the movement rows of a debit notice, onto table FIN_AVISO_DEBITO_MOV in
 * schema LX_FIN. Each row links to its notice through IdAvisoDebito, and a notice exposes its
 * movements through FinAvisoDebitoMovs. Amounts use the same numeric(14, 2) type as the notice's
 * money columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinAvisoDebitoMovMap
        : IEntityTypeConfiguration<FinAvisoDebitoMov>
    {
        public void Configure(EntityTypeBuilder<FinAvisoDebitoMov> builder)
        {
            builder.HasKey(e => e.IdAvisoDebitoMov)
                .HasName("XPK_FIN_AVISO_DEBITO_MOV");

            builder.ToTable("FIN_AVISO_DEBITO_MOV", "LX_FIN");

            // This index serves loading every movement of one notice, the join behind
            // FinAvisoDebitoMovs.
            builder.HasIndex(e => e.IdAvisoDebito, "IX_ID_AVISO_DEBITO");

            builder.HasIndex(e => e.IdDocMovResumo, "IX_ID_DOC_MOV_RESUMO");

            builder.Property(e => e.IdAvisoDebitoMov).HasColumnName("ID_AVISO_DEBITO_MOV");

            builder.Property(e => e.DataMov)
                .HasColumnType("date")
                .HasColumnName("DATA_MOV");

            builder.Property(e => e.IdAvisoDebito).HasColumnName("ID_AVISO_DEBITO");

            builder.Property(e => e.IdDocMovResumo).HasColumnName("ID_DOC_MOV_RESUMO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.ValorMov)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR_MOV");

            builder.Property(e => e.ValorMovPadrao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR_MOV_PADRAO");

            // With ClientSetNull, deleting a notice sets IdAvisoDebito to null only on movements
            // the context is tracking. The database constraint takes no action, so untracked
            // movements that still point at the notice make the delete fail.
            builder.HasOne(d => d.IdAvisoDebitoNavigation)
                .WithMany(p => p.FinAvisoDebitoMovs)
                .HasForeignKey(d => d.IdAvisoDebito)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_FIN_AVISO_DEBITO_M_A21A2E78");
        }
    }
}

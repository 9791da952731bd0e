/*
 * Maps FinAvisoCreditoMov onto table LX_FIN.FIN_AVISO_CREDITO_MOV, where each row is a movement
 * linked through IdAvisoCredito to a FinAvisoCredito. The parent lists these rows in its
 * FinAvisoCreditoMovs collection. Movement amounts use the same numeric(14, 2) type as the
 * parent's totals.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinAvisoCreditoMovMap : IEntityTypeConfiguration<FinAvisoCreditoMov>
    {
        public void Configure(EntityTypeBuilder<FinAvisoCreditoMov> builder)
        {
            builder.HasKey(e => e.IdAvisoCreditoMov)
                .HasName("XPK_FIN_AVISO_CREDITO_MOV");

            builder.ToTable("FIN_AVISO_CREDITO_MOV", "LX_FIN");

            // This index covers the foreign key used to load a parent's movements.
            builder.HasIndex(e => e.IdAvisoCredito, "IX_ID_AVISO_CREDITO");

            builder.HasIndex(e => e.IdDocMovResumo, "IX_ID_DOC_MOV_RESUMO");

            builder.Property(e => e.IdAvisoCreditoMov).HasColumnName("ID_AVISO_CREDITO_MOV");

            builder.Property(e => e.DataMov)
                .HasColumnName("DATA_MOV")
                .HasColumnType("date");

            builder.Property(e => e.IdAvisoCredito).HasColumnName("ID_AVISO_CREDITO");

            builder.Property(e => e.IdDocMovResumo).HasColumnName("ID_DOC_MOV_RESUMO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.NumeroAtendimento)
                .HasColumnName("NUMERO_ATENDIMENTO")
                .HasMaxLength(20)
                .IsUnicode(false);

            builder.Property(e => e.ValorMov)
                .HasColumnName("VALOR_MOV")
                .HasColumnType("numeric(14, 2)");

            builder.Property(e => e.ValorMovPadrao)
                .HasColumnName("VALOR_MOV_PADRAO")
                .HasColumnType("numeric(14, 2)");

            // With ClientSetNull, EF Core clears IdAvisoCredito only on tracked movements when
            // their parent is deleted. The database constraint itself gets no cascade action, so
            // movement rows that are not loaded stay in place.
            builder.HasOne(d => d.IdAvisoCreditoNavigation)
                .WithMany(p => p.FinAvisoCreditoMovs)
                .HasForeignKey(d => d.IdAvisoCredito)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_FIN_AVISO_CREDITO__288949A8");
        }
    }
}

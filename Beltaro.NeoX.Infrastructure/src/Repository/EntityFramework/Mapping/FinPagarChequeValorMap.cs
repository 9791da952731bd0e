/*
 * Maps FinPagarChequeValor to LX_FIN.FIN_PAGAR_CHEQUE_VALOR for EF Core. Each row references both
 * a cheque and a FinPagarChequeMov and carries CambioMov and two amounts. Its delete behaviour
 * differs by parent: removing a movement removes the row, while removing a cheque does not.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinPagarChequeValorMap : IEntityTypeConfiguration<FinPagarChequeValor>
{
    public void Configure(EntityTypeBuilder<FinPagarChequeValor> builder)
    {
        builder.HasKey(e => e.IdPagarChequeValor).HasName("XPK_FIN_PAGAR_CHEQUE_VALOR");

        builder.ToTable("FIN_PAGAR_CHEQUE_VALOR", "LX_FIN");

        builder.HasIndex(e => e.IdPagarCheque, "IX_ID_PAGAR_CHEQUE");

        builder.HasIndex(e => e.IdPagarChequeMov, "IX_ID_PAGAR_CHEQUE_MOV");

        builder.HasIndex(e => e.IdTipoValor, "IX_ID_TIPO_VALOR");

        builder.Property(e => e.IdPagarChequeValor)
            .HasColumnName("ID_PAGAR_CHEQUE_VALOR");
        // When an insert leaves CAMBIO_MOV out, the database fills in 1. numeric(12, 6) allows 6
        // digits before the point and 6 after it.
        builder.Property(e => e.CambioMov)
            .HasDefaultValueSql("((1))")
            .HasColumnType("numeric(12, 6)")
            .HasColumnName("CAMBIO_MOV");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPagarCheque).HasColumnName("ID_PAGAR_CHEQUE");
        builder.Property(e => e.IdPagarChequeMov).HasColumnName("ID_PAGAR_CHEQUE_MOV");
        builder.Property(e => e.IdTipoValor).HasColumnName("ID_TIPO_VALOR");
        builder.Property(e => e.ValorMov)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_MOV");
        builder.Property(e => e.ValorMovPadrao)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_MOV_PADRAO");

        // ClientSetNull makes EF clear IdPagarCheque on tracked rows when the cheque is deleted;
        // the database constraint takes no action.
        builder.HasOne(d => d.IdPagarChequeNavigation).WithMany(p => p.FinPagarChequeValors)
            .HasForeignKey(d => d.IdPagarCheque)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_PAGAR_CHEQUE_V_D038E1E7");

        // Cascade means deleting a FinPagarChequeMov deletes its value rows, both the ones EF is
        // tracking and those in the database through ON DELETE CASCADE.
        builder.HasOne(d => d.IdPagarChequeMovNavigation).WithMany(p => p.FinPagarChequeValors)
            .HasForeignKey(d => d.IdPagarChequeMov)
            .OnDelete(DeleteBehavior.Cascade)
            .HasConstraintName("FK_FIN_PAGAR_CHEQUE_V_75AA02FD");
    }
}

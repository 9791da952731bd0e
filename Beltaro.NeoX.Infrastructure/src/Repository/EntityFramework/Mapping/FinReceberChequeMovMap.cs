/*
 * Maps the cheque movement entity onto the LX_FIN.FIN_RECEBER_CHEQUE_MOV table for Entity
 * Framework Core, which runs Configure once while it builds the model. Configure sets the key,
 * index and column names and the SQL types to match the existing schema. It also links each
 * movement to an IdFinAlineaCheque record and to its parent cheque.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinReceberChequeMovMap : IEntityTypeConfiguration<FinReceberChequeMov>
{
    public void Configure(EntityTypeBuilder<FinReceberChequeMov> builder)
    {
        // HasName sets the primary key constraint name rather than the property, so the model's
        // key matches the constraint already in the database.
        builder.HasKey(e => e.IdReceberChequeMov).HasName("XPK_FIN_RECEBER_CHEQUE_MOV");

        builder.ToTable("FIN_RECEBER_CHEQUE_MOV", "LX_FIN");

        builder.HasIndex(e => e.IdDocMovResumo, "IX_ID_DOC_MOV_RESUMO");

        builder.HasIndex(e => e.IdFinAlineaCheque, "IX_ID_FIN_ALINEA_CHEQUE");

        builder.HasIndex(e => e.IdReceberCheque, "IX_ID_RECEBER_CHEQUE");

        builder.Property(e => e.IdReceberChequeMov).HasColumnName("ID_RECEBER_CHEQUE_MOV");
        builder.Property(e => e.Alinea)
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("ALINEA");
        // The date column type keeps only the day, so a DataMov of 14:30 on some day reads back as
        // midnight of that day.
        builder.Property(e => e.DataMov)
            .HasColumnType("date")
            .HasColumnName("DATA_MOV");
        builder.Property(e => e.IdDocMovResumo).HasColumnName("ID_DOC_MOV_RESUMO");
        builder.Property(e => e.IdFinAlineaCheque).HasColumnName("ID_FIN_ALINEA_CHEQUE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdReceberCheque).HasColumnName("ID_RECEBER_CHEQUE");
        // Fixed length with size 1 and no Unicode gives a char(1) column, so the movement type is
        // always exactly one single-byte character.
        builder.Property(e => e.LxTipoMov)
            .IsFixedLength()
            .HasMaxLength(1)
            .IsUnicode(false)
            .HasColumnName("LX_TIPO_MOV");
        // numeric(14, 2) allows twelve digits before the point and two after, so the largest value
        // it can hold is 999,999,999,999.99; the same type is used for ValorMovPadrao.
        builder.Property(e => e.ValorMov)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_MOV");
        builder.Property(e => e.ValorMovPadrao)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_MOV_PADRAO");

        // With no OnDelete, EF uses its default, which is Cascade when IdFinAlineaCheque is
        // required and ClientSetNull when it is nullable.
        builder.HasOne(d => d.IdFinAlineaChequeNavigation).WithMany(p => p.FinReceberChequeMovs)
            .HasForeignKey(d => d.IdFinAlineaCheque)
            .HasConstraintName("FK_FIN_RECEBER_CHEQUE_8EAE4154");

        // ClientSetNull makes EF null IdReceberCheque only on movements it is tracking when their
        // cheque is deleted; the database constraint takes no action, so movement rows EF is not
        // tracking still block the delete.
        builder.HasOne(d => d.IdReceberChequeNavigation).WithMany(p => p.FinReceberChequeMovs)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasForeignKey(d => d.IdReceberCheque)
            .HasConstraintName("FK_FIN_RECEBER_CHEQUE_325EC28A");
    }
}

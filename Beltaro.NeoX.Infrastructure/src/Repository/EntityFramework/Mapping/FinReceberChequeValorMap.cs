/*
 * Maps cheque value rows onto LX_FIN.FIN_RECEBER_CHEQUE_VALOR, each tied to a cheque and to a
 * cheque movement. Each row carries an exchange rate and two amounts. The two links differ on
 * delete: removing the cheque leaves value rows alone, while removing the movement removes them.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinReceberChequeValorMap : IEntityTypeConfiguration<FinReceberChequeValor>
{
    public void Configure(EntityTypeBuilder<FinReceberChequeValor> builder)
    {
        builder.HasKey(e => e.IdReceberChequeValor).HasName("XPK_FIN_RECEBER_CHEQUE_VALOR");

        builder.ToTable("FIN_RECEBER_CHEQUE_VALOR", "LX_FIN");

        builder.HasIndex(e => e.IdReceberCheque, "IX_ID_RECEBER_CHEQUE");

        builder.HasIndex(e => e.IdReceberChequeMov, "IX_ID_RECEBER_CHEQUE_MOV");

        builder.HasIndex(e => e.IdTipoValor, "IX_ID_TIPO_VALOR");

        builder.Property(e => e.IdReceberChequeValor).HasColumnName("ID_RECEBER_CHEQUE_VALOR");
        // HasDefaultValueSql makes EF leave CambioMov out of the insert while it holds its type's
        // CLR default, so the database fills in 1; a rate set to 0 on a new row is therefore saved
        // as 1. numeric(12, 6) keeps six decimal places, e.g. 5.123456.
        builder.Property(e => e.CambioMov)
            .HasDefaultValueSql("((1))")
            .HasColumnType("numeric(12, 6)")
            .HasColumnName("CAMBIO_MOV");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdReceberCheque).HasColumnName("ID_RECEBER_CHEQUE");
        builder.Property(e => e.IdReceberChequeMov).HasColumnName("ID_RECEBER_CHEQUE_MOV");
        builder.Property(e => e.IdTipoValor).HasColumnName("ID_TIPO_VALOR");
        builder.Property(e => e.ValorMov)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_MOV");
        builder.Property(e => e.ValorMovPadrao)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_MOV_PADRAO");

        // ClientSetNull clears IdReceberCheque only on tracked value rows; the database constraint
        // takes no action.
        builder.HasOne(d => d.IdReceberChequeNavigation).WithMany(p => p.FinReceberChequeValors)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasForeignKey(d => d.IdReceberCheque)
            .HasConstraintName("FK_FIN_RECEBER_CHEQUE_64B61BDD");

        // Cascade makes EF delete tracked value rows together with their movement, and a database
        // built from this model gets a cascading constraint too.
        builder.HasOne(d => d.IdReceberChequeMovNavigation).WithMany(p => p.FinReceberChequeValors)
            .OnDelete(DeleteBehavior.Cascade)
            .HasForeignKey(d => d.IdReceberChequeMov)
            .HasConstraintName("FK_FIN_RECEBER_CHEQUE_6F1E0D3A");
    }
}

/*
 * Tells Entity Framework Core how FinPagarChequeHistorico is stored: the
 * LX_FIN.FIN_PAGAR_CHEQUE_HISTORICO table, its upper-case column names, two secondary indexes and
 * a many-to-one link to FinPagarCheque over IdPagarCheque. EF calls Configure once while building
 * the model, and the names given here are the ones it uses in queries and in any schema it
 * generates.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinPagarChequeHistoricoMap : IEntityTypeConfiguration<FinPagarChequeHistorico>
    {
        public void Configure(EntityTypeBuilder<FinPagarChequeHistorico> builder)
        {
            builder.HasKey(e => e.IdFinPagarChequeHistorico)
                .HasName("PK_LX_FIN.FIN_PAGAR_CHEQUE_HISTORICO");

            builder.ToTable("FIN_PAGAR_CHEQUE_HISTORICO", "LX_FIN");

            // Fill factor 80 asks SQL Server to fill index leaf pages to 80% when the index is
            // built or rebuilt, leaving room for inserts before pages split.
            builder.HasIndex(e => e.IdPagarCheque, "IX_ID_PAGAR_CHEQUE")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdUsuario, "IX_ID_USUARIO")
                .HasFillFactor(80);

            builder.Property(e => e.IdFinPagarChequeHistorico)
                .HasColumnName("ID_FIN_PAGAR_CHEQUE_HISTORICO");

            // IsUnicode(false) with length 80 gives varchar(80), so text is held in the column's
            // code page rather than as nvarchar.
            builder.Property(e => e.Anotacao)
                .HasMaxLength(80)
                .IsUnicode(false)
                .HasColumnName("ANOTACAO");

            // datetime keeps the time of day, unlike the date-only columns of FIN_PAGAR_CHEQUE.
            builder.Property(e => e.Data)
                .HasColumnType("datetime")
                .HasColumnName("DATA");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdPagarCheque)
                .HasColumnName("ID_PAGAR_CHEQUE");

            builder.Property(e => e.IdUsuario)
                .HasColumnName("ID_USUARIO");

            builder.Property(e => e.Responsavel)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("RESPONSAVEL");

            // Each row points at one cheque, and the cheque lists these rows in
            // FinPagarChequeHistoricos; with no OnDelete set, EF uses cascade if IdPagarCheque is
            // non-nullable and ClientSetNull if it is nullable.
            builder.HasOne(d => d.IdPagarChequeNavigation)
                .WithMany(p => p.FinPagarChequeHistoricos)
                .HasForeignKey(d => d.IdPagarCheque)
                .HasConstraintName("FK_FIN_PAGAR_CHEQUE_H_2B671183");
        }
    }
}

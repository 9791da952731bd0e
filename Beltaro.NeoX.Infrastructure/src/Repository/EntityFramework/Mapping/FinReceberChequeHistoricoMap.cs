/*
 * Maps the cheque receivable history entity onto LX_FIN.FIN_RECEBER_CHEQUE_HISTORICO for EF Core,
 * naming its key, index and columns and tying each history row to its cheque receivable.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinReceberChequeHistoricoMap : IEntityTypeConfiguration<FinReceberChequeHistorico>
    {
        public void Configure(EntityTypeBuilder<FinReceberChequeHistorico> builder)
        {
            builder.HasKey(e => e.IdFinReceberChequeHistorico)
                    .HasName("PK_LX_FIN.FIN_RECEBER_CHEQUE_HISTORICO");

            builder.ToTable("FIN_RECEBER_CHEQUE_HISTORICO", "LX_FIN");

            // A fill factor of 80 leaves 20% of each index page free for new history rows under
            // the same cheque.
            builder.HasIndex(e => e.IdReceberCheque, "IX_ID_RECEBER_CHEQUE")
                .HasFillFactor(80);

            builder.Property(e => e.IdFinReceberChequeHistorico).HasColumnName("ID_FIN_RECEBER_CHEQUE_HISTORICO");
            // IsUnicode(false) stores the text as varchar(80) rather than nvarchar, so it is held
            // in the column's code page.
            builder.Property(e => e.Anotacao).HasMaxLength(80).IsUnicode(false).HasColumnName("ANOTACAO");
            builder.Property(e => e.Data).HasColumnType("datetime").HasColumnName("DATA");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdReceberCheque).HasColumnName("ID_RECEBER_CHEQUE");
            builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");
            builder.Property(e => e.Responsavel).HasMaxLength(60).IsUnicode(false).HasColumnName("RESPONSAVEL");

            // With no OnDelete given, EF applies its convention, which depends on whether
            // IdReceberCheque is nullable.
            builder.HasOne(d => d.IdReceberChequeNavigation).WithMany(p => p.FinReceberChequeHistoricos)
                .HasForeignKey(d => d.IdReceberCheque)
                .HasConstraintName("FK_FIN_RECEBER_CHEQUE_5BB032C0");
        }
    }
}

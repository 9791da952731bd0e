/*
 * Maps payable-invoice history entries onto LX_FIN.FIN_PAGAR_FATURA_HISTORICO. It sets the key,
 * two indexes with fill factor 80, column names and sizes, and the link to the parent payable
 * invoice.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinPagarFaturaHistoricoMap : IEntityTypeConfiguration<FinPagarFaturaHistorico>
    {
        public void Configure(EntityTypeBuilder<FinPagarFaturaHistorico> builder)
        {
            builder.HasKey(e => e.IdFinPagarFaturaHistorico)
                    .HasName("PK_LX_FIN.FIN_PAGAR_FATURA_HISTORICO");

            builder.ToTable("FIN_PAGAR_FATURA_HISTORICO", "LX_FIN");

            builder.HasIndex(e => e.IdPagarFatura, "IX_ID_PAGAR_FATURA")
                .HasFillFactor(80);

            // IdUsuario is indexed, but this map configures no relationship to a user entity.
            builder.HasIndex(e => e.IdUsuario, "IX_ID_USUARIO")
                .HasFillFactor(80);

            builder.Property(e => e.IdFinPagarFaturaHistorico)
                .HasColumnName("ID_FIN_PAGAR_FATURA_HISTORICO");

            // HasMaxLength(80) with IsUnicode(false) maps to varchar(80), a non-Unicode column, so
            // text longer than 80 characters does not fit.
            builder.Property(e => e.Anotacao)
                .HasMaxLength(80)
                .IsUnicode(false)
                .HasColumnName("ANOTACAO");

            builder.Property(e => e.Data)
                .HasColumnType("datetime")
                .HasColumnName("DATA");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdPagarFatura)
                .HasColumnName("ID_PAGAR_FATURA");

            builder.Property(e => e.IdUsuario)
                .HasColumnName("ID_USUARIO");

            // The same non-Unicode rule applies here, with a limit of 60 characters.
            builder.Property(e => e.Responsavel)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("RESPONSAVEL");

            // No OnDelete is given, so EF's convention applies: cascade if IdPagarFatura is
            // required, ClientSetNull if it is nullable.
            builder.HasOne(d => d.IdPagarFaturaNavigation)
                .WithMany(p => p.FinPagarFaturaHistoricos)
                .HasForeignKey(d => d.IdPagarFatura)
                .HasConstraintName("FK_FIN_PAGAR_FATURA_H_EA054C06");
        }
    }
}

/*
 * Maps FinPagarDocHistorico to LX_FIN.FIN_PAGAR_DOC_HISTORICO for EF Core. It sets the key, two
 * indexes with fill factor 80, the column lengths and types, and one foreign key through
 * IdPagarDocNavigation. IdUsuario is indexed, but no relationship is configured for it here.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinPagarDocHistoricoMap : IEntityTypeConfiguration<FinPagarDocHistorico>
{
    public void Configure(EntityTypeBuilder<FinPagarDocHistorico> builder)
    {
        // The dot in this key name is part of the constraint name, not a schema separator.
        builder.HasKey(e => e.IdFinPagarDocHistorico).HasName("PK_LX_FIN.FIN_PAGAR_DOC_HISTORICO");

        builder.ToTable("FIN_PAGAR_DOC_HISTORICO", "LX_FIN");

        builder.HasIndex(e => e.IdPagarDoc, "IX_ID_PAGAR_DOC")
            .HasFillFactor(80);

        builder.HasIndex(e => e.IdUsuario, "IX_ID_USUARIO")
            .HasFillFactor(80);

        builder.Property(e => e.IdFinPagarDocHistorico)
            .HasColumnName("ID_FIN_PAGAR_DOC_HISTORICO");
        // Anotacao and Responsavel are non-Unicode varchar(80) and varchar(60), so longer text
        // does not fit.
        builder.Property(e => e.Anotacao)
            .HasMaxLength(80)
            .IsUnicode(false)
            .HasColumnName("ANOTACAO");
        builder.Property(e => e.Data)
            .HasColumnType("datetime")
            .HasColumnName("DATA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPagarDoc).HasColumnName("ID_PAGAR_DOC");
        builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");
        builder.Property(e => e.Responsavel)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("RESPONSAVEL");

        // No OnDelete is given, so EF picks the delete behaviour from whether IdPagarDoc is
        // required.
        builder.HasOne(d => d.IdPagarDocNavigation).WithMany(p => p.FinPagarDocHistoricos)
            .HasForeignKey(d => d.IdPagarDoc)
            .HasConstraintName("FK_FIN_PAGAR_DOC_HIST_851380C1");
    }
}

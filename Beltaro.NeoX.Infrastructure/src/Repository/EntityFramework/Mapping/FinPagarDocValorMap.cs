/*
 * Maps payable-document value entries onto LX_FIN.FIN_PAGAR_DOC_VALOR, giving column names,
 * decimal types and three indexes. Each entry is linked to two parent entities that have different
 * delete rules.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinPagarDocValorMap : IEntityTypeConfiguration<FinPagarDocValor>
    {
        public void Configure(EntityTypeBuilder<FinPagarDocValor> builder)
        {
            builder.HasKey(e => e.IdPagarDocValor)
                    .HasName("XPK_FIN_PAGAR_DOC_VALOR");

            builder.ToTable("FIN_PAGAR_DOC_VALOR", "LX_FIN");

            builder.HasIndex(e => e.IdPagarDoc, "IX_ID_PAGAR_DOC");

            builder.HasIndex(e => e.IdPagarDocMov, "IX_ID_PAGAR_DOC_MOV");

            builder.HasIndex(e => e.IdTipoValor, "IX_ID_TIPO_VALOR");

            builder.Property(e => e.IdPagarDocValor)
                .HasColumnName("ID_PAGAR_DOC_VALOR");

            // EF leaves this column out of an INSERT when CambioMov holds its CLR default value,
            // and the database then stores 1. numeric(12, 6) keeps six decimals, up to
            // 999999.999999.
            builder.Property(e => e.CambioMov)
                .HasDefaultValueSql("((1))")
                .HasColumnType("numeric(12, 6)")
                .HasColumnName("CAMBIO_MOV");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdPagarDoc)
                .HasColumnName("ID_PAGAR_DOC");

            builder.Property(e => e.IdPagarDocMov)
                .HasColumnName("ID_PAGAR_DOC_MOV");

            builder.Property(e => e.IdTipoValor)
                .HasColumnName("ID_TIPO_VALOR");

            // Both amounts use numeric(14, 2), which gives twelve integer digits and two decimals.
            builder.Property(e => e.ValorMov)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR_MOV");

            builder.Property(e => e.ValorMovPadrao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR_MOV_PADRAO");

            // With ClientSetNull, deleting the parent document through EF sets IdPagarDoc to null
            // on tracked value rows, and migrations create the constraint without a database
            // cascade.
            builder.HasOne(d => d.IdPagarDocNavigation)
                .WithMany(p => p.FinPagarDocValors)
                .HasForeignKey(d => d.IdPagarDoc)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_FIN_PAGAR_DOC_VALO_490D31E8");

            // With Cascade, deleting a movement makes EF delete its tracked value rows, and
            // migrations create this constraint with ON DELETE CASCADE.
            builder.HasOne(d => d.IdPagarDocMovNavigation)
                .WithMany(p => p.FinPagarDocValors)
                .HasForeignKey(d => d.IdPagarDocMov)
                .OnDelete(DeleteBehavior.Cascade)
                .HasConstraintName("FK_FIN_PAGAR_DOC_VALO_1FF47C49");
        }
    }
}

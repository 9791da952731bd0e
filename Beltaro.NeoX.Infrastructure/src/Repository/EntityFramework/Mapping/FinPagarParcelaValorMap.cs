/*
 * Maps FinPagarParcelaValor onto LX_FIN.FIN_PAGAR_PARCELA_VALOR. Each row hangs off both a parcela
 * and one of its movements, and there are indexes on the two reference columns and on IdTipoValor.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinPagarParcelaValorMap : IEntityTypeConfiguration<FinPagarParcelaValor>
    {
        public void Configure(EntityTypeBuilder<FinPagarParcelaValor> builder)
        {
            builder.HasKey(e => e.IdPagarParcelaValor)
                .HasName("XPK_FIN_PAGAR_PARCELA_VALOR");

            builder.ToTable("FIN_PAGAR_PARCELA_VALOR", "LX_FIN");

            builder.HasIndex(e => e.IdPagarParcela, "IX_ID_PAGAR_PARCELA");

            builder.HasIndex(e => e.IdPagarParcelaMov, "IX_ID_PAGAR_PARCELA_MOV");

            builder.HasIndex(e => e.IdTipoValor, "IX_ID_TIPO_VALOR");

            builder.Property(e => e.IdPagarParcelaValor).HasColumnName("ID_PAGAR_PARCELA_VALOR");

            // The database fills CAMBIO_MOV with 1 when EF Core leaves the column out of an
            // insert, which happens while the property still holds its CLR default. If CambioMov
            // is a non-nullable decimal, a 0 set on purpose is therefore saved as 1. numeric(12,
            // 6) allows up to 999999.999999.
            builder.Property(e => e.CambioMov)
                .HasDefaultValueSql("((1))")
                .HasColumnType("numeric(12, 6)")
                .HasColumnName("CAMBIO_MOV");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdPagarParcela).HasColumnName("ID_PAGAR_PARCELA");

            builder.Property(e => e.IdPagarParcelaMov).HasColumnName("ID_PAGAR_PARCELA_MOV");

            builder.Property(e => e.IdTipoValor).HasColumnName("ID_TIPO_VALOR");

            builder.Property(e => e.ValorMov)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR_MOV");

            builder.Property(e => e.ValorMovPadrao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR_MOV_PADRAO");

            builder.HasOne(d => d.IdPagarParcelaNavigation)
                .WithMany(p => p.FinPagarParcelaValors)
                .HasForeignKey(d => d.IdPagarParcela)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_FIN_PAGAR_PARCELA__B323173D");

            // With Cascade, deleting a movement also deletes its value rows, both for tracked
            // entities and through the database constraint. Deleting the parcela only nulls
            // tracked references, because that link uses ClientSetNull.
            builder.HasOne(d => d.IdPagarParcelaMovNavigation)
                .WithMany(p => p.FinPagarParcelaValors)
                .HasForeignKey(d => d.IdPagarParcelaMov)
                .OnDelete(DeleteBehavior.Cascade)
                .HasConstraintName("FK_FIN_PAGAR_PARCELA__A9A0D5D2");
        }        
    }
}

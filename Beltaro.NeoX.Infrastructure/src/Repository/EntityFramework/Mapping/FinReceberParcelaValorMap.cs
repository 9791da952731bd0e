/*
 * Maps FinReceberParcelaValor to FIN_RECEBER_PARCELA_VALOR in LX_FIN. Each row carries an amount
 * and an exchange rate and belongs both to a FinReceberParcela and to a FinReceberParcelaMov.
 * Configure sets the key, one index per foreign id, and the two parent links, which use different
 * delete rules.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinReceberParcelaValorMap : IEntityTypeConfiguration<FinReceberParcelaValor>
{
    public void Configure(EntityTypeBuilder<FinReceberParcelaValor> builder)
    {
        builder.HasKey(e => e.IdReceberParcelaValor).HasName("XPK_FIN_RECEBER_PARCELA_VALOR");

        builder.ToTable("FIN_RECEBER_PARCELA_VALOR", "LX_FIN");

        builder.HasIndex(e => e.IdReceberParcela, "IX_ID_RECEBER_PARCELA");

        builder.HasIndex(e => e.IdReceberParcelaMov, "IX_ID_RECEBER_PARCELA_MOV");

        builder.HasIndex(e => e.IdTipoValor, "IX_ID_TIPO_VALOR");

        builder.Property(e => e.IdReceberParcelaValor).HasColumnName("ID_RECEBER_PARCELA_VALOR");
        // Because of the SQL default, EF Core leaves CambioMov out of the INSERT when it holds its
        // CLR default, so a rate set to 0 is stored as 1; numeric(12, 6) allows six digits on each
        // side of the point.
        builder.Property(e => e.CambioMov).HasDefaultValueSql("((1))").HasColumnName("CAMBIO_MOV").HasColumnType("numeric(12, 6)");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdReceberParcela).HasColumnName("ID_RECEBER_PARCELA");
        builder.Property(e => e.IdReceberParcelaMov).HasColumnName("ID_RECEBER_PARCELA_MOV");
        builder.Property(e => e.IdTipoValor).HasColumnName("ID_TIPO_VALOR");
        builder.Property(e => e.ValorMov).HasColumnName("VALOR_MOV").HasColumnType("numeric(14, 2)");
        builder.Property(e => e.ValorMovPadrao).HasColumnName("VALOR_MOV_PADRAO").HasColumnType("numeric(14, 2)");

        builder.HasOne(d => d.IdReceberParcelaNavigation).WithMany(p => p.FinReceberParcelaValors)
            .HasForeignKey(d => d.IdReceberParcela)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_RECEBER_PARCEL_B5F69884");

        // Cascade means deleting a FinReceberParcelaMov also deletes its value rows, both in the
        // database and among tracked entities. The parcela link above does not cascade.
        builder.HasOne(d => d.IdReceberParcelaMovNavigation).WithMany(p => p.FinReceberParcelaValors)
            .HasForeignKey(d => d.IdReceberParcelaMov)
            .OnDelete(DeleteBehavior.Cascade)
            .HasConstraintName("FK_FIN_RECEBER_PARCEL_22F5805E");
    }
}

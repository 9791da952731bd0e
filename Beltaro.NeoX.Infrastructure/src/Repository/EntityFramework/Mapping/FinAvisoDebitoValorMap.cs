/*
 * Maps FinAvisoDebitoValor to LX_FIN.FIN_AVISO_DEBITO_VALOR and ties each row to two parents, an
 * aviso de débito and an aviso de débito mov, each listing the row in its own FinAvisoDebitoValors
 * collection with a different delete rule.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinAvisoDebitoValorMap : IEntityTypeConfiguration<FinAvisoDebitoValor>
{
    public void Configure(EntityTypeBuilder<FinAvisoDebitoValor> builder)
    {
        builder.HasKey(e => e.IdAvisoDebitoValor).HasName("XPK_FIN_AVISO_DEBITO_VALOR");

        builder.ToTable("FIN_AVISO_DEBITO_VALOR", schema: "LX_FIN");

        builder.HasIndex(e => e.IdAvisoDebito, "IX_ID_AVISO_DEBITO");

        builder.HasIndex(e => e.IdAvisoDebitoMov, "IX_ID_AVISO_DEBITO_MOV");

        builder.HasIndex(e => e.IdTipoValor, "IX_ID_TIPO_VALOR");

        builder.Property(e => e.IdAvisoDebitoValor).HasColumnName("ID_AVISO_DEBITO_VALOR");
        // numeric(12, 6) holds at most 999999.999999; the database default of 1 applies only when
        // EF leaves the column out of the insert, which it does when CambioMov holds its CLR
        // default (0 or null), so such a row is stored with 1.
        builder.Property(e => e.CambioMov)
            .HasDefaultValueSql("((1))")
            .HasColumnType("numeric(12, 6)")
            .HasColumnName("CAMBIO_MOV");
        builder.Property(e => e.IdAvisoDebito).HasColumnName("ID_AVISO_DEBITO");
        builder.Property(e => e.IdAvisoDebitoMov).HasColumnName("ID_AVISO_DEBITO_MOV");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdTipoValor).HasColumnName("ID_TIPO_VALOR");
        builder.Property(e => e.ValorMov)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_MOV");
        builder.Property(e => e.ValorMovPadrao)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_MOV_PADRAO");

        // ClientSetNull: deleting a tracked aviso nulls IdAvisoDebito only on valores loaded in
        // memory; the constraint does nothing in the database.
        builder.HasOne(d => d.IdAvisoDebitoNavigation).WithMany(p => p.FinAvisoDebitoValors)
            .HasForeignKey(d => d.IdAvisoDebito)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_AVISO_DEBITO_V_2296D1F5");

        // Cascade: deleting an aviso mov deletes its valores, both among tracked EF entities and
        // through ON DELETE CASCADE in EF-generated schema.
        builder.HasOne(d => d.IdAvisoDebitoMovNavigation).WithMany(p => p.FinAvisoDebitoValors)
            .HasForeignKey(d => d.IdAvisoDebitoMov)
            .OnDelete(DeleteBehavior.Cascade)
            .HasConstraintName("FK_FIN_AVISO_DEBITO_V_008DF189");
    }
}

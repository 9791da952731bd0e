/*
 * Maps FinPagarDocMov onto the LX_FIN.FIN_PAGAR_DOC_MOV table, setting its key, two indexes and
 * its column names and types. It also sets the IdPagarDoc foreign key, which links each row to a
 * FinPagarDoc and fills that document's FinPagarDocMovs collection. EF Core calls Configure once
 * while building the model.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinPagarDocMovMap : IEntityTypeConfiguration<FinPagarDocMov>
{
    public void Configure(EntityTypeBuilder<FinPagarDocMov> builder)
    {
        builder.HasKey(e => e.IdPagarDocMov).HasName("XPK_FIN_PAGAR_DOC_MOV");

        builder.ToTable("FIN_PAGAR_DOC_MOV", "LX_FIN");

        builder.HasIndex(e => e.IdDocMovResumo, "IX_ID_DOC_MOV_RESUMO");

        builder.HasIndex(e => e.IdPagarDoc, "IX_ID_PAGAR_DOC");

        builder.Property(e => e.IdPagarDocMov).HasColumnName("ID_PAGAR_DOC_MOV");
        builder.Property(e => e.Alinea)
            .IsUnicode(false)
            .HasMaxLength(5)
            .HasColumnName("ALINEA");
        builder.Property(e => e.DataMov)
            .HasColumnType("date")
            .HasColumnName("DATA_MOV");
        builder.Property(e => e.IdDocMovResumo).HasColumnName("ID_DOC_MOV_RESUMO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPagarDoc).HasColumnName("ID_PAGAR_DOC");
        // IsFixedLength with length 1 and no Unicode makes LX_TIPO_MOV a char(1) column that holds
        // exactly one single-byte character.
        builder.Property(e => e.LxTipoMov)
            .IsFixedLength()
            .IsUnicode(false)
            .HasMaxLength(1)
            .HasColumnName("LX_TIPO_MOV");
        builder.Property(e => e.ValorMov)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_MOV");
        builder.Property(e => e.ValorMovPadrao)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_MOV_PADRAO");

        // With ClientSetNull, deleting a tracked parent document makes EF Core set IdPagarDoc to
        // null on its tracked movements; the database constraint itself does not cascade.
        builder.HasOne(d => d.IdPagarDocNavigation).WithMany(p => p.FinPagarDocMovs)
            .HasForeignKey(d => d.IdPagarDoc)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_PAGAR_DOC_MOV_50775405");
    }
}

/*
 * Tells EF Core how FinPagarChequeMov is stored in LX_FIN.FIN_PAGAR_CHEQUE_MOV: its key, three
 * named indexes, column names and SQL types, and two foreign keys. The string names are used
 * verbatim in generated SQL and migrations, so changing one changes what EF expects in the
 * database.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinPagarChequeMovMap : IEntityTypeConfiguration<FinPagarChequeMov>
{
    public void Configure(EntityTypeBuilder<FinPagarChequeMov> builder)
    {
        // Fixes the primary-key constraint name in place of the PK_ name EF would otherwise
        // generate.
        builder.HasKey(e => e.IdPagarChequeMov).HasName("XPK_FIN_PAGAR_CHEQUE_MOV");

        builder.ToTable("FIN_PAGAR_CHEQUE_MOV", "LX_FIN");

        builder.HasIndex(e => e.IdDocMovResumo, "IX_ID_DOC_MOV_RESUMO");

        builder.HasIndex(e => e.IdFinAlineaCheque, "IX_ID_FIN_ALINEA_CHEQUE");

        builder.HasIndex(e => e.IdPagarCheque, "IX_ID_PAGAR_CHEQUE");

        builder.Property(e => e.IdPagarChequeMov)
            .HasColumnName("ID_PAGAR_CHEQUE_MOV");
        // Non-Unicode with a maximum length of 5 becomes varchar(5), so a longer Alinea does not
        // fit the column.
        builder.Property(e => e.Alinea)
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("ALINEA");
        // The date type stores only the day, so any time part of DataMov is lost on save.
        builder.Property(e => e.DataMov)
            .HasColumnType("date")
            .HasColumnName("DATA_MOV");
        builder.Property(e => e.IdDocMovResumo).HasColumnName("ID_DOC_MOV_RESUMO");
        builder.Property(e => e.IdFinAlineaCheque).HasColumnName("ID_FIN_ALINEA_CHEQUE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPagarCheque).HasColumnName("ID_PAGAR_CHEQUE");
        builder.Property(e => e.LxTipoMov)
            .IsFixedLength()
            .HasMaxLength(1)
            .IsUnicode(false)
            .HasColumnName("LX_TIPO_MOV");
        // numeric(14, 2) holds at most 12 digits before the point and 2 after, so 999999999999.99
        // is the largest value.
        builder.Property(e => e.ValorMov)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_MOV");
        builder.Property(e => e.ValorMovPadrao)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_MOV_PADRAO");

        builder.HasOne(d => d.IdFinAlineaChequeNavigation).WithMany(p => p.FinPagarChequeMovs)
            .HasForeignKey(d => d.IdFinAlineaCheque)
            .HasConstraintName("FK_FIN_PAGAR_CHEQUE_M_805957D3");

        // ClientSetNull makes EF null IdPagarCheque on tracked movements when their cheque is
        // deleted, but the database constraint takes no action, so untracked rows block the
        // delete.
        builder.HasOne(d => d.IdPagarChequeNavigation).WithMany(p => p.FinPagarChequeMovs)
            .HasForeignKey(d => d.IdPagarCheque)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_PAGAR_CHEQUE_M_16A86B2B");
    }
}

/*
 * Tells EF Core how FinReceberCartaoMov is stored in LX_FIN.FIN_RECEBER_CARTAO_MOV: the column
 * names and SQL types, the indexes, and a one-to-one link to FinReceberCartaoParcela, whose
 * parcela side exposes the movement as FinReceberCartaoMov.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinReceberCartaoMovMap : IEntityTypeConfiguration<FinReceberCartaoMov>
{
    public void Configure(EntityTypeBuilder<FinReceberCartaoMov> builder)
    {
        builder.HasKey(e => e.IdReceberCartaoMov).HasName("XPK_FIN_RECEBER_CARTAO_MOV");

        builder.ToTable("FIN_RECEBER_CARTAO_MOV", "LX_FIN");

        builder.HasIndex(e => e.IdDocMovResumo, "IX_ID_DOC_MOV_RESUMO");

        builder.HasIndex(e => e.IdFinReceberCartaoParcela, "IX_ID_FIN_RECEBER_CARTAO_PARCELA");

        // The unique index allows at most one movement per parcela, which matches the one-to-one
        // relationship below. The plain index on the same column is declared separately.
        builder.HasIndex(e => e.IdFinReceberCartaoParcela, "XAK1_FIN_RECEBER_CARTAO_MOV").IsUnique();

        builder.Property(e => e.IdReceberCartaoMov).HasColumnName("ID_RECEBER_CARTAO_MOV");
        builder.Property(e => e.DataMov).HasColumnType("date").HasColumnName("DATA_MOV");
        builder.Property(e => e.IdDocMovResumo).HasColumnName("ID_DOC_MOV_RESUMO");
        builder.Property(e => e.IdFinReceberCartaoParcela).HasColumnName("ID_FIN_RECEBER_CARTAO_PARCELA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // numeric(14, 2) allows up to 12 digits before the decimal point and 2 after, so the
        // largest amount is 999999999999.99.
        builder.Property(e => e.ValorMov).HasColumnType("numeric(14, 2)").HasColumnName("VALOR_MOV");
        builder.Property(e => e.ValorMovPadrao).HasColumnType("numeric(14, 2)").HasColumnName("VALOR_MOV_PADRAO");

        // ClientSetNull adds no cascade in the database. Deleting a parcela nulls the foreign key
        // only on movements EF is tracking, and the database rejects the delete if an untracked
        // movement still points at it.
        builder.HasOne(d => d.IdFinReceberCartaoParcelaNavigation).WithOne(p => p.FinReceberCartaoMov)
            .HasForeignKey<FinReceberCartaoMov>(d => d.IdFinReceberCartaoParcela)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_RECEBER_CARTAO_E86F5A9F");
    }
}

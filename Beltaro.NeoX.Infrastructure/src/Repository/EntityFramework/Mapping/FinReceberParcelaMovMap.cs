/*
 * Maps the FinReceberParcelaMov entity onto table FIN_RECEBER_PARCELA_MOV in schema LX_FIN for EF
 * Core, which runs Configure while building the model once this configuration is applied to a
 * context. Configure sets the named primary key, three non-unique indexes, column names and SQL
 * types, and the link to the parent FinReceberParcela, whose FinReceberParcelaMovs collection
 * holds these rows. FinReceberParcelaValorMap points back at this entity and cascades deletes from
 * it, so a movement row owns its value rows.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinReceberParcelaMovMap : IEntityTypeConfiguration<FinReceberParcelaMov>
{
    public void Configure(EntityTypeBuilder<FinReceberParcelaMov> builder)
    {
        builder.HasKey(e => e.IdReceberParcelaMov).HasName("XPK_FIN_RECEBER_PARCELA_MOV");

        builder.ToTable("FIN_RECEBER_PARCELA_MOV", "LX_FIN");

        // SQL Server only needs index names to be unique per table, so IX_ID_RECEBER_PARCELA can
        // appear again on the rateio and valor tables without a clash.
        builder.HasIndex(e => e.IdDocMovResumo, "IX_ID_DOC_MOV_RESUMO");

        builder.HasIndex(e => e.IdReceberParcela, "IX_ID_RECEBER_PARCELA");

        builder.HasIndex(e => e.DataMov, "XIE1_FIN_RECEBER_PARCELA_MOV");

        builder.Property(e => e.IdReceberParcelaMov).HasColumnName("ID_RECEBER_PARCELA_MOV");
        // Every monetary column here uses numeric(14, 2), which allows up to 12 digits before the
        // decimal point and exactly 2 after it, so a value such as 123.456 cannot be stored with
        // its third decimal.
        builder.Property(e => e.AcrescimoEfetivado).HasColumnName("ACRESCIMO_EFETIVADO").HasColumnType("numeric(14, 2)");
        builder.Property(e => e.AcrescimoEfetivadoPadrao).HasColumnName("ACRESCIMO_EFETIVADO_PADRAO").HasColumnType("numeric(14, 2)");
        builder.Property(e => e.AcrescimoGerado).HasColumnName("ACRESCIMO_GERADO").HasColumnType("numeric(14, 2)");
        builder.Property(e => e.AcrescimoGeradoPadrao).HasColumnName("ACRESCIMO_GERADO_PADRAO").HasColumnType("numeric(14, 2)");
        // The date type keeps no time of day, so a DataMov of 10:30 on a given day reads back as
        // midnight of that same day.
        builder.Property(e => e.DataMov).HasColumnName("DATA_MOV").HasColumnType("date");
        builder.Property(e => e.DescontoEfetivado).HasColumnName("DESCONTO_EFETIVADO").HasColumnType("numeric(14, 2)");
        builder.Property(e => e.DescontoEfetivadoPadrao).HasColumnName("DESCONTO_EFETIVADO_PADRAO").HasColumnType("numeric(14, 2)");
        builder.Property(e => e.DescontoGerado).HasColumnName("DESCONTO_GERADO").HasColumnType("numeric(14, 2)");
        builder.Property(e => e.DescontoGeradoPadrao).HasColumnName("DESCONTO_GERADO_PADRAO").HasColumnType("numeric(14, 2)");
        builder.Property(e => e.IdDocMovResumo).HasColumnName("ID_DOC_MOV_RESUMO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdReceberParcela).HasColumnName("ID_RECEBER_PARCELA");
        builder.Property(e => e.JurosEfetivado).HasColumnName("JUROS_EFETIVADO").HasColumnType("numeric(14, 2)");
        builder.Property(e => e.JurosEfetivadoPadrao).HasColumnName("JUROS_EFETIVADO_PADRAO").HasColumnType("numeric(14, 2)");
        builder.Property(e => e.JurosGerado).HasColumnName("JUROS_GERADO").HasColumnType("numeric(14, 2)");
        builder.Property(e => e.JurosGeradoPadrao).HasColumnName("JUROS_GERADO_PADRAO").HasColumnType("numeric(14, 2)");
        builder.Property(e => e.MultaEfetivada).HasColumnName("MULTA_EFETIVADA").HasColumnType("numeric(14, 2)");
        builder.Property(e => e.MultaEfetivadaPadrao).HasColumnName("MULTA_EFETIVADA_PADRAO").HasColumnType("numeric(14, 2)");
        builder.Property(e => e.MultaGerada).HasColumnName("MULTA_GERADA").HasColumnType("numeric(14, 2)");
        builder.Property(e => e.MultaGeradaPadrao).HasColumnName("MULTA_GERADA_PADRAO").HasColumnType("numeric(14, 2)");
        builder.Property(e => e.ValorMov).HasColumnName("VALOR_MOV").HasColumnType("numeric(14, 2)");
        builder.Property(e => e.ValorMovPadrao).HasColumnName("VALOR_MOV_PADRAO").HasColumnType("numeric(14, 2)");

        // ClientSetNull adds no cascade in the database. Deleting a parcela that still has
        // movement rows fails at this constraint unless EF is tracking those rows, in which case
        // EF first sets their IdReceberParcela to null.
        builder.HasOne(d => d.IdReceberParcelaNavigation).WithMany(p => p.FinReceberParcelaMovs)
            .HasForeignKey(d => d.IdReceberParcela)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_RECEBER_PARCEL_495F0AF3");
    }
}

/*
 * Configures how Entity Framework Core stores LnfNotaFiscalEntradaRomaneio in
 * LX_LNF.LNF_NOTA_FISCAL_ENTRADA_ROMANEIO, setting its key, a fill-factored index, column names, a
 * database default and the link to LnfNotaFiscalEntrada through IdNotaFiscalEntrada.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfNotaFiscalEntradaRomaneioMap : IEntityTypeConfiguration<LnfNotaFiscalEntradaRomaneio>
{
    public void Configure(EntityTypeBuilder<LnfNotaFiscalEntradaRomaneio> builder)
    {
        builder.HasKey(e => e.IdNotaFiscalEntradaRomaneio).HasName("XPK_LNF_NOTA_FISCAL_ENTRADA_ROMANEIO");

        builder.ToTable("LNF_NOTA_FISCAL_ENTRADA_ROMANEIO", "LX_LNF");

        // A fill factor of 95 makes SQL Server leave 5% free space in each leaf page when the
        // index is built or rebuilt.
        builder.HasIndex(e => e.IdNotaFiscalEntrada, "IX_ID_NOTA_FISCAL_ENTRADA").HasFillFactor(95);

        builder.Property(e => e.IdNotaFiscalEntradaRomaneio)
            .HasColumnName("ID_NOTA_FISCAL_ENTRADA_ROMANEIO");
        builder.Property(e => e.CodDeposito)
            .HasMaxLength(6)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("COD_DEPOSITO");
        builder.Property(e => e.ExIdBeltaro).HasColumnName("EX_ID_BELTARO");
        builder.Property(e => e.ExIdStkDeposito).HasColumnName("EX_ID_STK_DEPOSITO");
        builder.Property(e => e.ExIdStkRomaneio).HasColumnName("EX_ID_STK_ROMANEIO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdNotaFiscalEntrada).HasColumnName("ID_NOTA_FISCAL_ENTRADA");
        builder.Property(e => e.IndicaRomaneioNaoAtualizado).HasColumnName("INDICA_ROMANEIO_NAO_ATUALIZADO");
        builder.Property(e => e.LxStatusNfRomaneio)
            .HasDefaultValueSql("((1))")
            .HasColumnName("LX_STATUS_NF_ROMANEIO");
        builder.Property(e => e.NumeroRomaneio).HasColumnName("NUMERO_ROMANEIO");

        builder.HasOne(d => d.LnfNotaFiscalEntrada).WithMany(p => p.LnfNotaFiscalEntradaRomaneios)
            .HasForeignKey(d => d.IdNotaFiscalEntrada)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_EN_6A2C9B52");
    }
}

/*
 * Maps the entity that links an outgoing invoice to a romaneio onto table
 * LX_LNF.LNF_NOTA_FISCAL_SAIDA_ROMANEIO. It defines two relationships, one to the invoice through
 * ID_NOTA_FISCAL_SAIDA and one to StkRomaneio through EX_ID_STK_ROMANEIO, and sets a database
 * default for the status column.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfNotaFiscalSaidaRomaneioMap : IEntityTypeConfiguration<LnfNotaFiscalSaidaRomaneio>
{
    public void Configure(EntityTypeBuilder<LnfNotaFiscalSaidaRomaneio> builder)
    {
        builder.HasKey(e => e.IdNotaFiscalSaidaRomaneio)
            .HasName(name: "XPK_LNF_NOTA_FISCAL_SAIDA_ROMANEIO");

        builder.ToTable(name: "LNF_NOTA_FISCAL_SAIDA_ROMANEIO", schema: "LX_LNF");

        builder.HasIndex(e => e.IdNotaFiscalSaida, name: "IX_ID_NOTA_FISCAL_SAIDA").HasFillFactor(fillFactor: 95);

        builder.Property(e => e.IdNotaFiscalSaidaRomaneio).HasColumnName(name: "ID_NOTA_FISCAL_SAIDA_ROMANEIO");
        // Fixed length, non-Unicode and length 6 give char(6), so a shorter code such as "A1" is
        // stored padded with spaces to six characters and is read back padded.
        builder.Property(e => e.CodDeposito)
            .HasMaxLength(6)
            .IsUnicode(unicode: false)
            .IsFixedLength()
            .HasColumnName(name: "COD_DEPOSITO");
        builder.Property(e => e.ExIdBeltaro).HasColumnName(name: "EX_ID_BELTARO");
        builder.Property(e => e.ExIdStkDeposito).HasColumnName(name: "EX_ID_STK_DEPOSITO");
        builder.Property(e => e.ExIdStkRomaneio).HasColumnName(name: "EX_ID_STK_ROMANEIO");
        builder.Property(e => e.IdBeltaro).HasColumnName(name: "ID_BELTARO");
        builder.Property(e => e.IdNotaFiscalSaida).HasColumnName(name: "ID_NOTA_FISCAL_SAIDA");
        builder.Property(e => e.IndicaRomaneioNaoAtualizado).HasColumnName(name: "INDICA_ROMANEIO_NAO_ATUALIZADO");
        // The default exists only in the database. When the property holds its CLR default on
        // insert, EF leaves the column out and SQL Server supplies 1.
        builder.Property(e => e.LxStatusNfRomaneio)
            .HasDefaultValueSql(sql: "((1))")
            .HasColumnName(name: "LX_STATUS_NF_ROMANEIO");
        builder.Property(e => e.NumeroRomaneio).HasColumnName(name: "NUMERO_ROMANEIO");

        builder.HasOne(d => d.LnfNotaFiscalSaida).WithMany(p => p.LnfNotaFiscalSaidaRomaneios)
            .HasForeignKey(d => d.IdNotaFiscalSaida)
            .HasConstraintName(name: "FK_LNF_NOTA_FISCAL_SA_016F0AC6");

        // No constraint name is given here, so EF builds one by convention from the table and
        // column names.
        builder.HasOne(d => d.StkRomaneio).WithMany(p => p.LnfNotaFiscalSaidaRomaneios)
            .HasForeignKey(d => d.ExIdStkRomaneio);
    }
}

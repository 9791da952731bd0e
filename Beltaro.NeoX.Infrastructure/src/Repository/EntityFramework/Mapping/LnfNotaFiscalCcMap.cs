/*
 * Maps LnfNotaFiscalCc to table LNF_NOTA_FISCAL_CC in schema LX_LNF, with named key, columns and
 * column types. It also sets up two relationships: one to an entrada note and one to a saida note,
 * each through its own foreign key column with its own named index.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfNotaFiscalCcMap : IEntityTypeConfiguration<LnfNotaFiscalCc>
{
    public void Configure(EntityTypeBuilder<LnfNotaFiscalCc> builder)
    {
        builder.HasKey(e => e.IdNotaFiscalCc)
            .HasName("XPK_LNF_NOTA_FISCAL_CC");

        builder.ToTable("LNF_NOTA_FISCAL_CC", "LX_LNF");

        // Each foreign key column gets its own named index, so finding rows by entrada or by saida
        // note id can use an index.
        builder.HasIndex(e => e.IdNotaFiscalEntrada, "IX_ID_NOTA_FISCAL_ENTRADA");

        builder.HasIndex(e => e.IdNotaFiscalSaida, "IX_ID_NOTA_FISCAL_SAIDA");

        builder.Property(e => e.IdNotaFiscalCc).HasColumnName("ID_NOTA_FISCAL_CC");

        // With no HasMaxLength and IsUnicode(false), CORRECAO takes the provider's unbounded
        // non-Unicode string type, varchar(max) on SQL Server.
        builder.Property(e => e.Correcao)
            .IsRequired()
            .IsUnicode(false)
            .HasColumnName("CORRECAO");

        // Setting datetime overrides EF's SQL Server default of datetime2, so these values keep
        // datetime's narrower range and precision.
        builder.Property(e => e.DataEvento)
            .HasColumnType("datetime")
            .HasColumnName("DATA_EVENTO");

        builder.Property(e => e.Emissao)
            .HasColumnType("datetime")
            .HasColumnName("EMISSAO");

        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        builder.Property(e => e.IdNotaFiscalEntrada).HasColumnName("ID_NOTA_FISCAL_ENTRADA");

        builder.Property(e => e.IdNotaFiscalSaida).HasColumnName("ID_NOTA_FISCAL_SAIDA");

        builder.Property(e => e.ItemEvento).HasColumnName("ITEM_EVENTO");

        builder.Property(e => e.LxStatusCc).HasColumnName("LX_STATUS_CC");

        builder.Property(e => e.ProtocoloEvento)
            .HasMaxLength(15)
            .IsUnicode(false)
            .HasColumnName("PROTOCOLO_EVENTO");

        // Both relationships fill a collection named LnfNotaFiscalCcs on their principal. No
        // OnDelete is given, so EF's default delete behavior applies to each foreign key.
        builder.HasOne(d => d.LnfNotaFiscalEntrada).WithMany(p => p.LnfNotaFiscalCcs)
            .HasForeignKey(d => d.IdNotaFiscalEntrada)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_CC_661A50E2");

        builder.HasOne(d => d.LnfNotaFiscalSaida).WithMany(p => p.LnfNotaFiscalCcs)
            .HasForeignKey(d => d.IdNotaFiscalSaida)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_CC_6A5E5FB0");
    }
}

/*
 * Maps LnfNotaFiscalLog, a timestamped text entry, to LX_LNF.LNF_NOTA_FISCAL_LOG. Each entry has
 * four foreign keys: IdNotaFiscalEntrada, IdNotaFiscalItemEntrada, IdNotaFiscalSaida and
 * IdNotaFiscalItemSaida. Each key has its own index and a navigation whose inverse collection on
 * the parent is LnfNotaFiscalLogs.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfNotaFiscalLogMap : IEntityTypeConfiguration<LnfNotaFiscalLog>
{
    public void Configure(EntityTypeBuilder<LnfNotaFiscalLog> builder)
    {
        builder.HasKey(e => e.IdLnfNotaFiscalLog).HasName("XPK_LNF_NOTA_FISCAL_LOG");

        builder.ToTable("LNF_NOTA_FISCAL_LOG", "LX_LNF");

        // Each of the four foreign key columns gets its own index, so fetching the log rows of any
        // one parent does not scan the whole table.
        builder.HasIndex(e => e.IdNotaFiscalEntrada, "IX_ID_NOTA_FISCAL_ENTRADA");

        builder.HasIndex(e => e.IdNotaFiscalItemEntrada, "IX_ID_NOTA_FISCAL_ITEM_ENTRADA");

        builder.HasIndex(e => e.IdNotaFiscalItemSaida, "IX_ID_NOTA_FISCAL_ITEM_SAIDA");

        builder.HasIndex(e => e.IdNotaFiscalSaida, "IX_ID_NOTA_FISCAL_SAIDA");

        builder.Property(e => e.IdLnfNotaFiscalLog).HasColumnName("ID_LNF_NOTA_FISCAL_LOG");
        // SQL Server datetime stores values from the year 1753 onward, to about 1/300 of a second,
        // so DataLog keeps less precision than a .NET DateTime.
        builder.Property(e => e.DataLog)
            .HasColumnType("datetime")
            .HasColumnName("DATA_LOG");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdNotaFiscalEntrada).HasColumnName("ID_NOTA_FISCAL_ENTRADA");
        builder.Property(e => e.IdNotaFiscalItemEntrada).HasColumnName("ID_NOTA_FISCAL_ITEM_ENTRADA");
        builder.Property(e => e.IdNotaFiscalItemSaida).HasColumnName("ID_NOTA_FISCAL_ITEM_SAIDA");
        builder.Property(e => e.IdNotaFiscalSaida).HasColumnName("ID_NOTA_FISCAL_SAIDA");
        // With no HasMaxLength, a non-Unicode string maps to varchar(max) on SQL Server, so log
        // text has no fixed length limit.
        builder.Property(e => e.Log)
            .IsUnicode(false)
            .HasColumnName("LOG");

        // The two note-level relationships cascade, so deleting an entry or exit note also deletes
        // its log rows. The two item-level relationships keep EF Core's default delete behavior.
        builder.HasOne(d => d.IdNotaFiscalEntradaNavigation).WithMany(p => p.LnfNotaFiscalLogs)
            .HasForeignKey(d => d.IdNotaFiscalEntrada)
            .OnDelete(DeleteBehavior.Cascade)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_LO_3061034A");

        builder.HasOne(d => d.IdNotaFiscalItemEntradaNavigation).WithMany(p => p.LnfNotaFiscalLogs)
            .HasForeignKey(d => d.IdNotaFiscalItemEntrada)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_LO_AED2F86A");

        builder.HasOne(d => d.IdNotaFiscalItemSaidaNavigation).WithMany(p => p.LnfNotaFiscalLogs)
            .HasForeignKey(d => d.IdNotaFiscalItemSaida)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_LO_4168BEAC");

        builder.HasOne(d => d.IdNotaFiscalSaidaNavigation).WithMany(p => p.LnfNotaFiscalLogs)
            .HasForeignKey(d => d.IdNotaFiscalSaida)
            .OnDelete(DeleteBehavior.Cascade)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_LO_C28A8413");
    }
}

/*
 * Maps the link entity between an ST balance row and an incoming invoice item onto table
 * LX_LNF.LNF_NOTA_FISCAL_ST_SALDO_ENTRADA. Each row holds two foreign keys, one to each side, and
 * both are indexed. Each side reaches its link rows through its own LnfNotaFiscalStSaldoEntrada
 * collection.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LnfNotaFiscalStSaldoEntradumMap : IEntityTypeConfiguration<LnfNotaFiscalStSaldoEntrada>
    {
            public void Configure(EntityTypeBuilder<LnfNotaFiscalStSaldoEntrada> builder)
            {
                builder.HasKey(e => e.IdLnfNotaFiscalStSaldoEntrada).HasName("PK_LX_LNF.LNF_NOTA_FISCAL_ST_SALDO_ENTRADA");

                builder.ToTable("LNF_NOTA_FISCAL_ST_SALDO_ENTRADA", "LX_LNF");

                // Fill factor 80 is a SQL Server index option that leaves about 20 percent free
                // space on each leaf page, so inserts into the middle of the key range split pages
                // less often.
                builder.HasIndex(e => e.IdNotaFiscalItemEntrada, "IX_ID_NOTA_FISCAL_ITEM_ENTRADA")
                    .HasFillFactor(80);

                builder.HasIndex(e => e.IdNotaFiscalStSaldo, "IX_ID_NOTA_FISCAL_ST_SALDO")
                    .HasFillFactor(80);

                builder.Property(e => e.IdLnfNotaFiscalStSaldoEntrada).HasColumnName("ID_LNF_NOTA_FISCAL_ST_SALDO_ENTRADA");

                builder.Property(e => e.IdNotaFiscalItemEntrada).HasColumnName("ID_NOTA_FISCAL_ITEM_ENTRADA");

                builder.Property(e => e.IdNotaFiscalStSaldo).HasColumnName("ID_NOTA_FISCAL_ST_SALDO");

                // With ClientSetNull, deleting a tracked invoice item makes EF null
                // IdNotaFiscalItemEntrada on loaded link rows. The database constraint itself
                // takes no action on delete.
                builder.HasOne(d => d.IdNotaFiscalItemEntradaNavigation).WithMany(p => p.LnfNotaFiscalStSaldoEntrada)
                    .HasForeignKey(d => d.IdNotaFiscalItemEntrada)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_LNF_NOTA_FISCAL_ST_2A10B711");

                // No OnDelete is given here, so EF picks the behavior from whether
                // IdNotaFiscalStSaldo is nullable: cascade if required, ClientSetNull if optional.
                builder.HasOne(d => d.IdNotaFiscalStSaldoNavigation).WithMany(p => p.LnfNotaFiscalStSaldoEntrada)
                    .HasForeignKey(d => d.IdNotaFiscalStSaldo)
                    .HasConstraintName("FK_LNF_NOTA_FISCAL_ST_5CD28088");
            }
    }
}

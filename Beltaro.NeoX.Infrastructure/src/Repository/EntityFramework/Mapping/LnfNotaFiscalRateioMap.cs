using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LnfNotaFiscalRateioMap : IEntityTypeConfiguration<LnfNotaFiscalRateio>
    {
        public void Configure(EntityTypeBuilder<LnfNotaFiscalRateio> builder)
        {

            builder.HasKey(e => e.IdNotaFiscalRateio)
                .HasName("PK_LX_LNF.LNF_NOTA_FISCAL_RATEIO");

            builder.ToTable("LNF_NOTA_FISCAL_RATEIO", "LX_LNF");

            builder.HasIndex(e => e.IdCentroResultado, "IX_ID_CENTRO_RESULTADO")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdContaFinanceira, "IX_ID_CONTA_FINANCEIRA")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdNotaFiscalEntrada, "IX_ID_NOTA_FISCAL_ENTRADA")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdNotaFiscalSaida, "IX_ID_NOTA_FISCAL_SAIDA")
                .HasFillFactor(80);

            builder.Property(e => e.IdNotaFiscalRateio).HasColumnName("ID_NOTA_FISCAL_RATEIO");

            builder.Property(e => e.DataCompetencia)
                .HasColumnType("datetime")
                .HasColumnName("DATA_COMPETENCIA");

            builder.Property(e => e.IdCentroResultado).HasColumnName("ID_CENTRO_RESULTADO");

            builder.Property(e => e.IdContaFinanceira).HasColumnName("ID_CONTA_FINANCEIRA");

            builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdNotaFiscalEntrada).HasColumnName("ID_NOTA_FISCAL_ENTRADA");

            builder.Property(e => e.IdNotaFiscalSaida).HasColumnName("ID_NOTA_FISCAL_SAIDA");

            builder.Property(e => e.PercentualRateio)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("PERCENTUAL_RATEIO");

            builder.Property(e => e.ValorRateio)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_RATEIO");

            builder.HasOne(d => d.IdFilialPfjNavigation)
                .WithMany(p => p.LnfNotaFiscalRateios)
                .HasForeignKey(d => d.IdFilialPfj)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_RA_8F2AF420");

            builder.HasOne(d => d.IdNotaFiscalEntradaNavigation)
                .WithMany(p => p.LnfNotaFiscalRateios)
                .HasForeignKey(d => d.IdNotaFiscalEntrada)
                .OnDelete(DeleteBehavior.Cascade)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_RA_2627BDB8");

            builder.HasOne(d => d.IdNotaFiscalSaidaNavigation)
                .WithMany(p => p.LnfNotaFiscalRateios)
                .HasForeignKey(d => d.IdNotaFiscalSaida)
                .OnDelete(DeleteBehavior.Cascade)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_RA_1B6AA171");
        }
    }
}

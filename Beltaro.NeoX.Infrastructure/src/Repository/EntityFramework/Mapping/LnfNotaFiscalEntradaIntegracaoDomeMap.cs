/*
 * Maps integration records of incoming fiscal notes to
 * LX_LNF.LNF_NOTA_FISCAL_ENTRADA_INTEGRACAO_DOME, with many rows per note linked through
 * IdNotaFiscalEntrada. Configure sets the key, an index on the foreign key, the column names and
 * the relationship, then hands the builder to the partial hook.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public partial class LnfNotaFiscalEntradaIntegracaoDomeMap : IEntityTypeConfiguration<LnfNotaFiscalEntradaIntegracaoDome>
    {
        public void Configure(EntityTypeBuilder<LnfNotaFiscalEntradaIntegracaoDome> builder)
        {
            builder.HasKey(e => e.IdLnfNotaFiscalEntradaIntegracaoDome)
                    .HasName("XPK_LNF_NOTA_FISCAL_ENTRADA_INTEGRACAO_DOME");

            builder.ToTable("LNF_NOTA_FISCAL_ENTRADA_INTEGRACAO_DOME", "LX_LNF");

            // The index takes its name from the foreign key constraint declared below and covers
            // the same column.
            builder.HasIndex(e => e.IdNotaFiscalEntrada, "IX_FK__FK_LNF_NOTA_FISCAL_EN_96E8CD09");

            builder.Property(e => e.IdLnfNotaFiscalEntradaIntegracaoDome).HasColumnName("ID_LNF_NOTA_FISCAL_ENTRADA_INTEGRACAO_DOME");

            // The datetime type keeps SQL Server's datetime precision, which rounds to steps of
            // about 3 milliseconds, so a value read back may differ slightly from the one saved.
            builder.Property(e => e.DataIntegracao)
                    .HasColumnType("datetime")
                    .HasColumnName("DATA_INTEGRACAO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdNotaFiscalEntrada).HasColumnName("ID_NOTA_FISCAL_ENTRADA");

            // No OnDelete is set, so the delete behaviour follows EF Core's convention for this
            // foreign key's nullability.
            builder.HasOne(d => d.IdNotaFiscalEntradaNavigation)
                    .WithMany(p => p.LnfNotaFiscalEntradaIntegracaoDomes)
                    .HasForeignKey(d => d.IdNotaFiscalEntrada)
                    .HasConstraintName("FK_LNF_NOTA_FISCAL_EN_96E8CD09");

            OnConfigurePartial(builder);
        }
        partial void OnConfigurePartial(EntityTypeBuilder<LnfNotaFiscalEntradaIntegracaoDome> builder);
    }
}

/*
 * Maps the integration record of an ST balance onto LX_LNF.LNF_NOTA_FISCAL_ST_SALDO_INTEGRACAO.
 * Each record holds an external key, send and return timestamps and a status, and is tied to one
 * balance row. A balance can own several such records through its LnfNotaFiscalStSaldoIntegracaos
 * collection, and the index on IdNotaFiscalStSaldo serves that lookup.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LnfNotaFiscalStSaldoIntegracaoMap : IEntityTypeConfiguration<LnfNotaFiscalStSaldoIntegracao>
    {

            public void Configure(EntityTypeBuilder<LnfNotaFiscalStSaldoIntegracao> builder)
            {
                builder.HasKey(e => e.IdLnfNotaFiscalStSaldoIntegracao).HasName("PK_LX_LNF.LNF_NOTA_FISCAL_ST_SALDO_INTEGRACAO");

                builder.ToTable("LNF_NOTA_FISCAL_ST_SALDO_INTEGRACAO", "LX_LNF");

                builder.HasIndex(e => e.IdNotaFiscalStSaldo, "IX_ID_NOTA_FISCAL_ST_SALDO")
                    .HasFillFactor(80)
;

                builder.Property(e => e.IdLnfNotaFiscalStSaldoIntegracao).HasColumnName("ID_LNF_NOTA_FISCAL_ST_SALDO_INTEGRACAO");

                // Required and non-Unicode, so the column is a NOT NULL varchar(255). An insert
                // with a null key is rejected by the database, and longer text does not fit.
                builder.Property(e => e.ChaveExterna)
                    .IsRequired()
                    .HasMaxLength(255)
                    .IsUnicode(false)
                    .HasColumnName("CHAVE_EXTERNA");

                // SQL Server datetime stores time in steps of about 3 ms, so finer parts of a
                // DateTime are rounded when saved. The same applies to DataRetorno.
                builder.Property(e => e.DataEnvio)
                    .HasColumnType("datetime")
                    .HasColumnName("DATA_ENVIO");

                builder.Property(e => e.DataRetorno)
                    .HasColumnType("datetime")
                    .HasColumnName("DATA_RETORNO");

                builder.Property(e => e.IdNotaFiscalStSaldo).HasColumnName("ID_NOTA_FISCAL_ST_SALDO");

                builder.Property(e => e.LxStatusIntegracaoFiscal).HasColumnName("LX_STATUS_INTEGRACAO_FISCAL");
                builder.HasOne(d => d.IdNotaFiscalStSaldoNavigation).WithMany(p => p.LnfNotaFiscalStSaldoIntegracaos)
                    .HasForeignKey(d => d.IdNotaFiscalStSaldo)
                    .HasConstraintName("FK_LNF_NOTA_FISCAL_ST_B2CE25DE");
            }
    }
}

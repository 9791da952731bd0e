/*
 * Maps the ST balance entity onto LX_LNF.LNF_NOTA_FISCAL_ST_SALDO. Each row carries quantities and
 * ICMS ST and FCP ST rates, bases and values for one incoming invoice item, plus supplier, invoice
 * number and series. The link and integration mappings above hang their rows off this entity's
 * key. Its own three foreign keys all cascade, so removing a branch, fiscal item or invoice item
 * also removes its balance rows.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LnfNotaFiscalStSaldoMap : IEntityTypeConfiguration<LnfNotaFiscalStSaldo>
    {
 
            public void Configure(EntityTypeBuilder<LnfNotaFiscalStSaldo> builder)
            {
                // This is the value that link and integration rows store in their own
                // ID_NOTA_FISCAL_ST_SALDO columns.
                builder.HasKey(e => e.IdNotaFiscalStSaldo).HasName("PK_LX_LNF.LNF_NOTA_FISCAL_ST_SALDO");

                builder.ToTable("LNF_NOTA_FISCAL_ST_SALDO", "LX_LNF");

                // Each of the three foreign keys gets its own index with fill factor 80. Joins
                // from a branch, fiscal item or invoice item to its balances can then seek instead
                // of scanning the table.
                builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ")
                    .HasFillFactor(80);

                builder.HasIndex(e => e.IdItemFiscal, "IX_ID_ITEM_FISCAL")
                    .HasFillFactor(80);

                builder.HasIndex(e => e.IdNotaFiscalItemEntrada, "IX_ID_NOTA_FISCAL_ITEM_ENTRADA")
                    .HasFillFactor(80);

                builder.Property(e => e.IdNotaFiscalStSaldo).HasColumnName("ID_NOTA_FISCAL_ST_SALDO");

                // numeric(8, 5) holds 3 integer and 5 decimal digits. A rate of 18.5 is stored as
                // 18.50000, and any value of 1000 or more overflows on save.
                builder.Property(e => e.AliquotaFcpSt)
                    .HasColumnType("numeric(8, 5)")
                    .HasColumnName("ALIQUOTA_FCP_ST");

                builder.Property(e => e.AliquotaSt)
                    .HasColumnType("numeric(8, 5)")
                    .HasColumnName("ALIQUOTA_ST");

                builder.Property(e => e.CodFornecedor)
                    .HasMaxLength(60)
                    .IsUnicode(false)
                    .HasColumnName("COD_FORNECEDOR");

                // Required, non-Unicode and capped at 60, so the column is a NOT NULL varchar(60).
                // A longer code is rejected by the database.
                builder.Property(e => e.CodItemFiscal)
                    .IsRequired()
                    .HasMaxLength(60)
                    .IsUnicode(false)
                    .HasColumnName("COD_ITEM_FISCAL");

                builder.Property(e => e.DataEntrada)
                    .HasColumnType("datetime")
                    .HasColumnName("DATA_ENTRADA");

                builder.Property(e => e.ExIdSku).HasColumnName("EX_ID_SKU");

                builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");

                builder.Property(e => e.IdItemFiscal).HasColumnName("ID_ITEM_FISCAL");

                builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
                
                builder.Property(e => e.IdNotaFiscalItemEntrada).HasColumnName("ID_NOTA_FISCAL_ITEM_ENTRADA");

                builder.Property(e => e.IndicaEntradaManual).HasColumnName("INDICA_ENTRADA_MANUAL");

                builder.Property(e => e.LxOrigemEntrada).HasColumnName("LX_ORIGEM_ENTRADA");

                builder.Property(e => e.LxTipoMetodo).HasColumnName("LX_TIPO_METODO");

                builder.Property(e => e.NfNumero).HasColumnName("NF_NUMERO");

                builder.Property(e => e.NfSerie)
                    .HasMaxLength(5)
                    .IsUnicode(false)
                    .HasColumnName("NF_SERIE");

                // numeric(15, 5) leaves 10 integer digits and 5 decimals, so the largest quantity
                // it holds is 9999999999.99999.
                builder.Property(e => e.QtdeOriginal)
                    .HasColumnType("numeric(15, 5)")
                    .HasColumnName("QTDE_ORIGINAL");

                // This column has the same precision and scale as QtdeOriginal, so both quantities
                // keep the same scale.
                builder.Property(e => e.QtdeSaldo)
                    .HasColumnType("numeric(15, 5)")
                    .HasColumnName("QTDE_SALDO");

                builder.Property(e => e.ValorBcFcpSt)
                    .HasColumnType("numeric(15, 5)")
                    .HasColumnName("VALOR_BC_FCP_ST");

                builder.Property(e => e.ValorBcIcmsSt)
                    .HasColumnType("numeric(15, 5)")
                    .HasColumnName("VALOR_BC_ICMS_ST");

                builder.Property(e => e.ValorBcUnitariaFcpSt)
                    .HasColumnType("numeric(15, 5)")
                    .HasColumnName("VALOR_BC_UNITARIA_FCP_ST");

                builder.Property(e => e.ValorBcUnitariaIcmsSt)
                    .HasColumnType("numeric(15, 5)")
                    .HasColumnName("VALOR_BC_UNITARIA_ICMS_ST");

                builder.Property(e => e.ValorFcpSt)
                    .HasColumnType("numeric(15, 5)")
                    .HasColumnName("VALOR_FCP_ST");

                builder.Property(e => e.ValorIcmsSt)
                    .HasColumnType("numeric(15, 5)")
                    .HasColumnName("VALOR_ICMS_ST");

                // When EF inserts a row with this property still at its CLR default, it leaves the
                // column out of the INSERT, and the database default of 0 fills it. A nonzero
                // value is sent as given.
                builder.Property(e => e.ValorUnIcmsSubstituto)
                    .HasColumnType("numeric(15, 5)")
                    .HasColumnName("VALOR_UN_ICMS_SUBSTITUTO")
                    .HasDefaultValueSql("((0))");

                builder.Property(e => e.ValorUnitarioFcpSt)
                    .HasColumnType("numeric(15, 5)")
                    .HasColumnName("VALOR_UNITARIO_FCP_ST");

                builder.Property(e => e.ValorUnitarioIcmsSt)
                    .HasColumnType("numeric(15, 5)")
                    .HasColumnName("VALOR_UNITARIO_ICMS_ST");

                // Cascade deletes this branch's balance rows, both tracked entities in EF and, in
                // a schema built from this model, rows in the database.
                builder.HasOne(d => d.IdFilialPfjNavigation).WithMany(p => p.LnfNotaFiscalStSaldos)
                    .HasForeignKey(d => d.IdFilialPfj)
                    .OnDelete(DeleteBehavior.Cascade)
                    .HasConstraintName("FK_LNF_NOTA_FISCAL_ST_60AFD293");

                builder.HasOne(d => d.IdItemFiscalNavigation).WithMany(p => p.LnfNotaFiscalStSaldos)
                    .HasForeignKey(d => d.IdItemFiscal)
                    .OnDelete(DeleteBehavior.Cascade)
                    .HasConstraintName("FK_LNF_NOTA_FISCAL_ST_0D944972");

                // This key also cascades, while the link table's key to the same invoice item uses
                // ClientSetNull. Deleting an invoice item removes its balances here but only nulls
                // the key on loaded link rows.
                builder.HasOne(d => d.IdNotaFiscalItemEntradaNavigation).WithMany(p => p.LnfNotaFiscalStSaldos)
                    .HasForeignKey(d => d.IdNotaFiscalItemEntrada)
                    .OnDelete(DeleteBehavior.Cascade)
                    .HasConstraintName("FK_LNF_NOTA_FISCAL_ST_CE24E0C2");
            }
    }
}

/*
 * Maps stock balance detail rows to STK_SALDO_DETALHE in schema LX_STK. Each row holds a quantity
 * tied to a SKU balance, a location and a lot. There is one index for each of the three foreign
 * keys, and the SKU balance link is the only one set explicitly to cascade on delete.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class StkSaldoDetalheMap : IEntityTypeConfiguration<StkSaldoDetalhe>
    {
        public void Configure(EntityTypeBuilder<StkSaldoDetalhe> builder)
        {
            builder.HasKey(e => e.IdStkSaldoDetalhe).HasName("XPK_STK_SALDO_DETALHE");

            builder.ToTable("STK_SALDO_DETALHE", "LX_STK");

            builder.HasIndex(e => e.IdStkLocalizacao, "IX_ID_STK_LOCALIZACAO");

            builder.HasIndex(e => e.IdStkLote, "IX_ID_STK_LOTE");

            // An index on each foreign key column lets joins and deletes coming from the parent
            // tables avoid scanning the whole detail table.
            builder.HasIndex(e => e.IdStkSaldoSku, "IX_ID_STK_SALDO_SKU");

            builder.Property(e => e.IdStkSaldoDetalhe).HasColumnName("ID_STK_SALDO_DETALHE");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdStkLocalizacao).HasColumnName("ID_STK_LOCALIZACAO");
            builder.Property(e => e.IdStkLote).HasColumnName("ID_STK_LOTE");
            builder.Property(e => e.IdStkSaldoSku).HasColumnName("ID_STK_SALDO_SKU");
            // numeric(15, 5) keeps 10 integer and 5 fractional digits, so a quantity of 12.345678
            // is stored as 12.34568.
            builder.Property(e => e.QtdeSaldoDetalhe)
                .HasColumnType("numeric(15, 5)")
                .HasColumnName("QTDE_SALDO_DETALHE");

            // The location and lot links use EF's default delete behavior, which depends on
            // whether each foreign key property is nullable.
            builder.HasOne(d => d.IdStkLocalizacaoNavigation).WithMany(p => p.StkSaldoDetalhes)
                .HasForeignKey(d => d.IdStkLocalizacao)
                .HasConstraintName("FK_STK_SALDO_DETALHE_25D72461");

            builder.HasOne(d => d.IdStkLoteNavigation).WithMany(p => p.StkSaldoDetalhes)
                .HasForeignKey(d => d.IdStkLote)
                .HasConstraintName("FK_STK_SALDO_DETALHE_7D3E5AF8");

            // With Cascade, deleting a SKU balance also deletes its detail rows, both for entities
            // EF is tracking and through the database constraint that migrations create.
            builder.HasOne(d => d.IdStkSaldoSkuNavigation).WithMany(p => p.StkSaldoDetalhes)
                .HasForeignKey(d => d.IdStkSaldoSku)
                .OnDelete(DeleteBehavior.Cascade)
                .HasConstraintName("FK_STK_SALDO_DETALHE_FED456B3");
        }
    }
}

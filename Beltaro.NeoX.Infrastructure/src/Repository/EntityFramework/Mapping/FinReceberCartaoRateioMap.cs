/*
 * Maps the card receivable apportionment entity onto the LX_FIN.FIN_RECEBER_CARTAO_RATEIO table
 * for EF Core, pinning key, index, column and type names so the model matches the existing schema.
 * Configure runs once while the model is built, and ties each row to a financial account and to a
 * card receivable.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinReceberCartaoRateioMap : IEntityTypeConfiguration<FinReceberCartaoRateio>
    {
        public void Configure(EntityTypeBuilder<FinReceberCartaoRateio> builder)
        {
            builder.HasKey(e => e.IdFinReceberCartaoRateio)
                    .HasName("PK_LX_FIN.FIN_RECEBER_CARTAO_RATEIO");

            builder.ToTable("FIN_RECEBER_CARTAO_RATEIO", "LX_FIN");

            // A fill factor of 80 is a SQL Server index option that builds leaf pages 80% full,
            // leaving room for inserts before pages split. All four foreign-key indexes here use
            // it.
            builder.HasIndex(e => e.IdCentroResultado, "IX_ID_CENTRO_RESULTADO")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdContaFinanceira, "IX_ID_CONTA_FINANCEIRA")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdReceberCartao, "IX_ID_RECEBER_CARTAO")
                .HasFillFactor(80);

            builder.Property(e => e.IdFinReceberCartaoRateio).HasColumnName("ID_FIN_RECEBER_CARTAO_RATEIO");
            builder.Property(e => e.DataReferencia).HasColumnType("datetime").HasColumnName("DATA_REFERENCIA");
            builder.Property(e => e.IdCentroResultado).HasColumnName("ID_CENTRO_RESULTADO");
            builder.Property(e => e.IdContaFinanceira).HasColumnName("ID_CONTA_FINANCEIRA");
            builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdReceberCartao).HasColumnName("ID_RECEBER_CARTAO");
            // numeric(5, 2) holds values up to 999.99 with two decimals, so a share such as 12.50
            // or 100.00 fits.
            builder.Property(e => e.Percentual).HasColumnType("numeric(5, 2)").HasColumnName("PERCENTUAL");
            builder.Property(e => e.Valor).HasColumnType("numeric(14, 2)").HasColumnName("VALOR");

            // ClientSetNull makes EF null IdContaFinanceira on tracked rows when their account is
            // deleted. The database gets no cascade, so untracked rows still block that delete
            // through the constraint.
            builder.HasOne(d => d.IdContaFinanceiraNavigation).WithMany(p => p.FinReceberCartaoRateios)
                .HasForeignKey(d => d.IdContaFinanceira)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_FIN_RECEBER_CARTAO_3ABBD58F");

            // With no OnDelete here, EF picks the delete behaviour by convention, based on whether
            // IdReceberCartao is nullable.
            builder.HasOne(d => d.IdReceberCartaoNavigation).WithMany(p => p.FinReceberCartaoRateios)
                .HasForeignKey(d => d.IdReceberCartao)
                .HasConstraintName("FK_FIN_RECEBER_CARTAO_BAC794F1");
        }
    }
}

/*
 * Maps the credit-notice allocation entity to table LX_FIN.FIN_AVISO_CREDITO_RATEIO for EF Core.
 * When EF Core applies this configuration, Configure sets the key, four single-column indexes,
 * column names and SQL types, then links each row to its credit notice and its financial account.
 * OnConfigurePartial runs last, so another part of this partial class can adjust or override what
 * is set here. If no such part is written, the partial method has no body and the call does
 * nothing.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public partial class FinAvisoCreditoRateioMap : IEntityTypeConfiguration<FinAvisoCreditoRateio>
    {
        public void Configure(EntityTypeBuilder<FinAvisoCreditoRateio> builder)
        {
            // HasName only names the primary-key constraint for migrations; the key column's name
            // comes from the property mapping further down.
            builder.HasKey(e => e.IdFinAvisoCreditoRateio).HasName("PK_dbo.FIN_AVISO_CREDITO_RATEIO");

            builder.ToTable("FIN_AVISO_CREDITO_RATEIO", "LX_FIN");

            // A fill factor of 80 makes SQL Server leave about a fifth of each leaf page free when
            // the index is built, which reduces page splits as rows are inserted.
            builder.HasIndex(e => e.IdAvisoCredito, "IX_ID_AVISO_CREDITO")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdCentroResultado, "IX_ID_CENTRO_RESULTADO")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdContaFinanceira, "IX_ID_CONTA_FINANCEIRA")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ")
                .HasFillFactor(80);

            builder.Property(e => e.IdFinAvisoCreditoRateio).HasColumnName("ID_FIN_AVISO_CREDITO_RATEIO");
            builder.Property(e => e.DataReferencia)
                .HasColumnType("datetime")
                .HasColumnName("DATA_REFERENCIA");
            builder.Property(e => e.IdAvisoCredito).HasColumnName("ID_AVISO_CREDITO");
            builder.Property(e => e.IdCentroResultado).HasColumnName("ID_CENTRO_RESULTADO");
            builder.Property(e => e.IdContaFinanceira).HasColumnName("ID_CONTA_FINANCEIRA");
            builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            // numeric(5, 2) keeps two decimals and at most 999.99, so a share such as 33.33 fits,
            // but more than three integer digits overflows on save.
            builder.Property(e => e.Percentual)
                .HasColumnType("numeric(5, 2)")
                .HasColumnName("PERCENTUAL");
            builder.Property(e => e.Valor)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR");

            // With no OnDelete set here, EF picks the default delete behaviour, which depends on
            // whether IdAvisoCredito is nullable on the entity.
            builder.HasOne(d => d.IdAvisoCreditoNavigation).WithMany(p => p.FinAvisoCreditoRateios)
                .HasForeignKey(d => d.IdAvisoCredito)
                .HasConstraintName("FK_FIN_AVISO_CREDITO__D43DBAD5");

            // With ClientSetNull, deleting a tracked account makes EF null IdContaFinanceira on
            // the tracked allocations it has loaded, and the database constraint takes no action.
            builder.HasOne(d => d.IdContaFinanceiraNavigation).WithMany(p => p.FinAvisoCreditoRateios)
                .HasForeignKey(d => d.IdContaFinanceira)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_FIN_AVISO_CREDITO__71C8638B");

            OnConfigurePartial(builder);
        }

        partial void OnConfigurePartial(EntityTypeBuilder<FinAvisoCreditoRateio> builder);
    }
}

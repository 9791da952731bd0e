/*
 * Maps currency quotes to LX_TCS.TCS_MOEDA_INDICADOR_COTACAO. Each row holds the rate of an
 * indicator currency against a quoting currency at a DATA_COTACAO, scoped by ID_BELTARO. The row
 * reaches the currency side through two navigations, one per role, and each has its own inverse
 * collection so EF can tell the two relationships apart.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class TcsMoedaIndicadorCotacaoMap : IEntityTypeConfiguration<TcsMoedaIndicadorCotacao>
    {
        public void Configure(EntityTypeBuilder<TcsMoedaIndicadorCotacao> builder)
        {
            // IsClustered(false) makes the primary key a nonclustered index on SQL Server.
            builder.HasKey(e => e.IdMoedaIndicadorCotacao)
                .HasName("XPK_TCS_MOEDA_INDICADOR_COTACAO")
                .IsClustered(false);

            builder.ToTable("TCS_MOEDA_INDICADOR_COTACAO", "LX_TCS");

            builder.HasIndex(e => e.IdMoedaCotacao, "IX_ID_MOEDA_COTACAO");

            builder.HasIndex(e => e.IdMoedaIndicador, "IX_ID_MOEDA_INDICADOR");

            // At most one quote per ID_BELTARO, indicator, quoting currency and DATA_COTACAO;
            // because the column is datetime, two values on the same day with different times do
            // not collide.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdMoedaIndicador, e.IdMoedaCotacao, e.DataCotacao }, "XAK1_TCS_MOEDA_INDICADOR_COTACAO")
                .IsUnique();

            builder.HasIndex(e => e.IdMoedaIndicador, "XIE1_TCS_MOEDA_INDICADOR_COTACAO");

            builder.HasIndex(e => e.IdBeltaro, "XIE2_TCS_MOEDA_INDICADOR_COTACAO");

            builder.Property(e => e.IdMoedaIndicadorCotacao).HasColumnName("ID_MOEDA_INDICADOR_COTACAO");
            // numeric(15, 6) keeps six decimal places and up to nine integer digits, so
            // 123456789.123456 fits while a rate of 1000000000 does not.
            builder.Property(e => e.Cotacao)
                .HasColumnType("numeric(15, 6)")
                .HasColumnName("COTACAO");
            builder.Property(e => e.DataCotacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_COTACAO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdMoedaCotacao).HasColumnName("ID_MOEDA_COTACAO");
            builder.Property(e => e.IdMoedaIndicador).HasColumnName("ID_MOEDA_INDICADOR");

            // No OnDelete is set here, so the EF Core default applies to the quoting-currency
            // link, chosen by whether IdMoedaCotacao is nullable.
            builder.HasOne(d => d.IdMoedaCotacaoNavigation)
                .WithMany(p => p.TcsMoedaIndicadorCotacaoIdMoedaCotacaoNavigations)
                .HasForeignKey(d => d.IdMoedaCotacao)
                .HasConstraintName("FK_TCS_MOEDA_INDICADO_89A0D7C3");

            // With Cascade, deleting the indicator currency also deletes its quotes, both in the
            // database and for tracked entities.
            builder.HasOne(d => d.IdMoedaIndicadorNavigation)
                .WithMany(p => p.TcsMoedaIndicadorCotacaoIdMoedaIndicadorNavigations)
                .HasForeignKey(d => d.IdMoedaIndicador)
                .OnDelete(DeleteBehavior.Cascade)
                .HasConstraintName("FK_TCS_MOEDA_INDICADO_FB952A51");
        }
    }
}

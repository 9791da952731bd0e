/*
 * Tells EF Core how LjvMetaPeriodo is stored: table LJV_META_PERIODO in schema LX_LJV, a named
 * primary key, two single-column indexes, the column name and SQL type of each property, and its
 * foreign keys IdLoja and IdMetaCenario. Configure only describes the model and reads or writes no
 * data.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvMetaPeriodoMap : IEntityTypeConfiguration<LjvMetaPeriodo>
    {
        public void Configure(EntityTypeBuilder<LjvMetaPeriodo> builder)
        {
            builder.HasKey(e => e.IdMetaPeriodo)
                .HasName("XPK_LJV_META_PERIODO");

            builder.ToTable("LJV_META_PERIODO", "LX_LJV");

            builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

            builder.HasIndex(e => e.IdMetaCenario, "IX_ID_META_CENARIO");

            builder.Property(e => e.IdMetaPeriodo)
                .HasColumnName("ID_META_PERIODO");

            // Both generation dates use the SQL date type, so any time of day on them is dropped
            // when saved, while DataProcessamento below is datetime and keeps it.
            builder.Property(e => e.DataGeracaoFinal)
                .HasColumnType("date")
                .HasColumnName("DATA_GERACAO_FINAL");

            builder.Property(e => e.DataGeracaoInicial)
                .HasColumnType("date")
                .HasColumnName("DATA_GERACAO_INICIAL");

            builder.Property(e => e.DataProcessamento)
                .HasColumnType("datetime")
                .HasColumnName("DATA_PROCESSAMENTO");

            // IsUnicode(false) with length 60 makes this varchar(60), so it holds non-Unicode text
            // of at most 60 characters.
            builder.Property(e => e.DescMetaPeriodo)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_META_PERIODO");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdLoja)
                .HasColumnName("ID_LOJA");

            builder.Property(e => e.IdMetaCenario)
                .HasColumnName("ID_META_CENARIO");

            builder.Property(e => e.IndicaNaoDistribuir)
                .HasColumnName("INDICA_NAO_DISTRIBUIR");

            // numeric(5, 2) allows three digits before the point and two after, so the largest
            // value is 999.99 and 12.5 is stored as 12.50.
            builder.Property(e => e.PorcReceitaFidelidade)
                .HasColumnType("numeric(5, 2)")
                .HasColumnName("PORC_RECEITA_FIDELIDADE");

            builder.Property(e => e.PorcResgateFidelidade)
                .HasColumnType("numeric(5, 2)")
                .HasColumnName("PORC_RESGATE_FIDELIDADE");

            builder.Property(e => e.QtdeItemTicket)
                .HasColumnType("numeric(15, 5)")
                .HasColumnName("QTDE_ITEM_TICKET");

            // QtdeTicket, RateioD1 to RateioD7 and Volume get no explicit column type, so their
            // SQL types follow EF's default for each property's CLR type.
            builder.Property(e => e.QtdeTicket)
                .HasColumnName("QTDE_TICKET");

            builder.Property(e => e.RateioD1)
                .HasColumnName("RATEIO_D1");

            builder.Property(e => e.RateioD2)
                .HasColumnName("RATEIO_D2");

            builder.Property(e => e.RateioD3)
                .HasColumnName("RATEIO_D3");

            builder.Property(e => e.RateioD4)
                .HasColumnName("RATEIO_D4");

            builder.Property(e => e.RateioD5)
                .HasColumnName("RATEIO_D5");

            builder.Property(e => e.RateioD6)
                .HasColumnName("RATEIO_D6");

            builder.Property(e => e.RateioD7)
                .HasColumnName("RATEIO_D7");

            builder.Property(e => e.ValorMedioTicket)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_MEDIO_TICKET");

            builder.Property(e => e.ValorTotal)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_TOTAL");

            builder.Property(e => e.Volume)
                .HasColumnName("VOLUME");

            // ClientSetNull: deleting the IdLoja parent through the context sets IdLoja to null on
            // tracked periods instead of deleting them, and the database does not cascade the
            // delete.
            builder.HasOne(d => d.IdLojaNavigation)
                .WithMany(p => p.LjvMetaPeriodos)
                .HasForeignKey(d => d.IdLoja)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LJV_META_PERIODO_269A40F2");

            // No OnDelete is given, so EF's default applies: cascade if IdMetaCenario is a
            // required foreign key, ClientSetNull if it is nullable.
            builder.HasOne(d => d.IdMetaCenarioNavigation)
                .WithMany(p => p.LjvMetaPeriodos)
                .HasForeignKey(d => d.IdMetaCenario)
                .HasConstraintName("FK_LJV_META_PERIODO_696550C7");
        }
    }
}

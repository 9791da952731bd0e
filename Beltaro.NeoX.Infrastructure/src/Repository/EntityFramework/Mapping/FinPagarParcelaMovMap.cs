/*
 * Maps the FinPagarParcelaMov entity onto the FIN_PAGAR_PARCELA_MOV table in the LX_FIN schema. It
 * sets the key, three named non-unique indexes, each column's name and SQL type, and the
 * many-to-one link to the owning parcela. Configure only declares model metadata and takes effect
 * when it is applied to a ModelBuilder. FinPagarParcelaValor, mapped further down, points back at
 * this entity and is deleted with it.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinPagarParcelaMovMap : IEntityTypeConfiguration<FinPagarParcelaMov>
    {
        public void Configure(EntityTypeBuilder<FinPagarParcelaMov> builder)
        {
            // The constraint name matters only to migrations or generated schema scripts; queries
            // reach the key through IdPagarParcelaMov.
            builder.HasKey(e => e.IdPagarParcelaMov)
                .HasName("XPK_FIN_PAGAR_PARCELA_MOV");

            builder.ToTable("FIN_PAGAR_PARCELA_MOV", "LX_FIN");

            builder.HasIndex(e => e.IdDocMovResumo, "IX_ID_DOC_MOV_RESUMO");

            builder.HasIndex(e => e.IdPagarParcela, "IX_ID_PAGAR_PARCELA");

            // The index on the movement date lets range filters on DataMov seek instead of
            // scanning the table.
            builder.HasIndex(e => e.DataMov, "XIE1_FIN_PAGAR_PARCELA_MOV");

            builder.Property(e => e.IdPagarParcelaMov).HasColumnName("ID_PAGAR_PARCELA_MOV");

            // Every amount below uses numeric(14, 2): 14 digits with 2 after the point, so the
            // largest value is 999,999,999,999.99. Each amount is mapped twice, plain and with a
            // Padrao twin, and both columns of a pair get the same precision.
            builder.Property(e => e.AcrescimoEfetivado)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("ACRESCIMO_EFETIVADO");

            builder.Property(e => e.AcrescimoEfetivadoPadrao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("ACRESCIMO_EFETIVADO_PADRAO");

            builder.Property(e => e.AcrescimoGerado)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("ACRESCIMO_GERADO");

            builder.Property(e => e.AcrescimoGeradoPadrao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("ACRESCIMO_GERADO_PADRAO");

            // The date type keeps no time of day, so a DataMov of 14:30 on some day is read back
            // as midnight of that day.
            builder.Property(e => e.DataMov)
                .HasColumnType("date")
                .HasColumnName("DATA_MOV");

            builder.Property(e => e.DescontoEfetivado)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("DESCONTO_EFETIVADO");

            builder.Property(e => e.DescontoEfetivadoPadrao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("DESCONTO_EFETIVADO_PADRAO");

            builder.Property(e => e.DescontoGerado)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("DESCONTO_GERADO");

            builder.Property(e => e.DescontoGeradoPadrao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("DESCONTO_GERADO_PADRAO");

            // Columns without HasColumnType take the provider's default SQL type for the
            // property's CLR type.
            builder.Property(e => e.IdDocMovResumo).HasColumnName("ID_DOC_MOV_RESUMO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdPagarParcela).HasColumnName("ID_PAGAR_PARCELA");

            builder.Property(e => e.JurosEfetivado)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("JUROS_EFETIVADO");

            builder.Property(e => e.JurosEfetivadoPadrao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("JUROS_EFETIVADO_PADRAO");

            builder.Property(e => e.JurosGerado)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("JUROS_GERADO");

            builder.Property(e => e.JurosGeradoPadrao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("JUROS_GERADO_PADRAO");

            builder.Property(e => e.MultaEfetivada)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("MULTA_EFETIVADA");

            builder.Property(e => e.MultaEfetivadaPadrao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("MULTA_EFETIVADA_PADRAO");

            builder.Property(e => e.MultaGerada)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("MULTA_GERADA");

            builder.Property(e => e.MultaGeradaPadrao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("MULTA_GERADA_PADRAO");

            builder.Property(e => e.ValorMov)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR_MOV");

            builder.Property(e => e.ValorMovPadrao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR_MOV_PADRAO");

            // Each movement belongs to one FinPagarParcela and is listed in its
            // FinPagarParcelaMovs collection. With ClientSetNull, deleting a parcela makes EF Core
            // null IdPagarParcela only on the movements it is tracking. The database constraint
            // has no cascade, so the database refuses the delete while untracked movement rows
            // still reference the parcela.
            builder.HasOne(d => d.IdPagarParcelaNavigation)
                .WithMany(p => p.FinPagarParcelaMovs)
                .HasForeignKey(d => d.IdPagarParcela)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_FIN_PAGAR_PARCELA__2F711412");
        }        
    }
}

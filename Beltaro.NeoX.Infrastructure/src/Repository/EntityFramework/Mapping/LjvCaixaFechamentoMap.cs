/*
 * Maps LjvCaixaFechamento onto table LJV_CAIXA_FECHAMENTO in schema LX_LJV, with a caller-supplied
 * key, two money columns and foreign keys to caixa ctrl, moeda indicador and tipo pgto, each
 * foreign key indexed and given its own delete rule.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvCaixaFechamentoMap : IEntityTypeConfiguration<LjvCaixaFechamento>
    {
        public void Configure(EntityTypeBuilder<LjvCaixaFechamento> builder)
        {
            builder.HasKey(e => e.IdCaixaFechamento)
                .HasName("XPK_LJV_CAIXA_FECHAMENTO");

            builder.ToTable("LJV_CAIXA_FECHAMENTO", "LX_LJV");

            // These three indexes cover the foreign key columns of the relationships configured
            // below.
            builder.HasIndex(e => e.IdCaixaCtrl, "IX_ID_CAIXA_CTRL")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdMoedaIndicador, "IX_ID_MOEDA_INDICADOR")
                .HasFillFactor(95);

            builder.HasIndex(e => e.LxIdTipoPgto, "IX_LX_ID_TIPO_PGTO")
                .HasFillFactor(95);

            // EF never generates this key, so IdCaixaFechamento must be assigned before an insert.
            builder.Property(e => e.IdCaixaFechamento)
                .ValueGeneratedNever()
                .HasColumnName("ID_CAIXA_FECHAMENTO");

            builder.Property(e => e.IdCaixaCtrl).HasColumnName("ID_CAIXA_CTRL");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdMoedaIndicador).HasColumnName("ID_MOEDA_INDICADOR");

            builder.Property(e => e.LxIdTipoPgto).HasColumnName("LX_ID_TIPO_PGTO");

            // numeric(14, 2) allows 12 digits before the point and 2 after; the SQL default 0
            // applies when an insert leaves the column out.
            builder.Property(e => e.ValorCalculado)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR_CALCULADO")
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.ValorFechamento)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR_FECHAMENTO")
                .HasDefaultValueSql("((0))");

            // ClientSetNull: deleting a tracked caixa ctrl makes EF set IdCaixaCtrl to null on
            // tracked closings, while the database takes no action.
            builder.HasOne(d => d.IdCaixaCtrlNavigation)
                .WithMany(p => p.LjvCaixaFechamentos)
                .HasForeignKey(d => d.IdCaixaCtrl)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LJV_CAIXA_FECHAMEN_D38DD704");

            // With no OnDelete here, EF's convention applies, chosen by whether IdMoedaIndicador
            // is nullable.
            builder.HasOne(d => d.IdMoedaIndicadorNavigation)
                .WithMany(p => p.LjvCaixaFechamentos)
                .HasForeignKey(d => d.IdMoedaIndicador)
                .HasConstraintName("FK_LJV_CAIXA_FECHAMEN_206A171F");

            // Deleting a tipo pgto also deletes its closing rows.
            builder.HasOne(d => d.LxIdTipoPgtoNavigation)
                .WithMany(p => p.LjvCaixaFechamentos)
                .HasForeignKey(d => d.LxIdTipoPgto)
                .OnDelete(DeleteBehavior.Cascade)
                .HasConstraintName("FK_LJV_CAIXA_FECHAMEN_1413005D");
        }
    }
}

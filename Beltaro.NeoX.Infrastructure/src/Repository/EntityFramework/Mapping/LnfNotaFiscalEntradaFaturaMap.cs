/*
 * Maps the invoice rows of an incoming fiscal note to the LX_LNF.LNF_NOTA_FISCAL_ENTRADA_FATURA
 * table for Entity Framework Core, fixing key, index, column and constraint names to match an
 * existing schema. EF Core calls Configure while building the model, and the two relationships
 * link each row to its parent note and to the party in IdPfjSacado.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public partial class LnfNotaFiscalEntradaFaturaMap : IEntityTypeConfiguration<LnfNotaFiscalEntradaFatura>
    {
        public void Configure(EntityTypeBuilder<LnfNotaFiscalEntradaFatura> builder)
        {
            // The key and constraint names are given explicitly so generated SQL and migrations
            // use the database's existing names instead of EF's conventional ones.
            builder.HasKey(e => e.IdNotaFiscalFatura)
                    .HasName("XPK_LNF_NOTA_FISCAL_ENTRADA_FATURA");

            builder.ToTable("LNF_NOTA_FISCAL_ENTRADA_FATURA", "LX_LNF");

            // The second argument names the index; each of the three indexes covers one lookup or
            // foreign key column.
            builder.HasIndex(e => e.IdDocumentoTipo, "IX_ID_DOCUMENTO_TIPO");

            builder.HasIndex(e => e.IdNotaFiscalEntrada, "IX_ID_NOTA_FISCAL_ENTRADA");

            builder.HasIndex(e => e.IdPfjSacado, "IX_ID_PFJ_SACADO");

            builder.Property(e => e.IdNotaFiscalFatura).HasColumnName("ID_NOTA_FISCAL_FATURA");

            builder.Property(e => e.DiasDescontoData).HasColumnName("DIAS_DESCONTO_DATA");

            builder.Property(e => e.IdDocumentoTipo).HasColumnName("ID_DOCUMENTO_TIPO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdNotaFiscalEntrada).HasColumnName("ID_NOTA_FISCAL_ENTRADA");

            builder.Property(e => e.IdPfjSacado).HasColumnName("ID_PFJ_SACADO");

            // IsUnicode(false) makes the column varchar rather than nvarchar, with its length
            // capped at 60 characters.
            builder.Property(e => e.NumeroFatura)
                    .HasMaxLength(60)
                    .IsUnicode(false)
                    .HasColumnName("NUMERO_FATURA");

            builder.Property(e => e.ObsFatura)
                    .HasMaxLength(250)
                    .IsUnicode(false)
                    .HasColumnName("OBS_FATURA");

            // numeric(7, 4) keeps four of its seven digits after the decimal point, so the largest
            // value is 999.9999 and a rate of 2.5 is stored as 2.5000.
            builder.Property(e => e.PorcDescontoAntecipacao)
                    .HasColumnType("numeric(7, 4)")
                    .HasColumnName("PORC_DESCONTO_ANTECIPACAO");

            builder.Property(e => e.PorcDescontoData)
                    .HasColumnType("numeric(7, 4)")
                    .HasColumnName("PORC_DESCONTO_DATA");

            builder.Property(e => e.PorcJurosAtraso)
                    .HasColumnType("numeric(7, 4)")
                    .HasColumnName("PORC_JUROS_ATRASO");

            builder.Property(e => e.PorcMultaAtraso)
                    .HasColumnType("numeric(7, 4)")
                    .HasColumnName("PORC_MULTA_ATRASO");

            // Cascade delete removes these invoice rows when their parent note is deleted, both
            // for tracked entities and in the generated foreign key.
            builder.HasOne(d => d.IdNotaFiscalEntradaNavigation)
                    .WithMany(p => p.LnfNotaFiscalEntradaFaturas)
                    .HasForeignKey(d => d.IdNotaFiscalEntrada)
                    .OnDelete(DeleteBehavior.Cascade)
                    .HasConstraintName("FK_LNF_NOTA_FISCAL_EN_CCE555C9");

            builder.HasOne(d => d.IdPfjSacadoNavigation)
                    .WithMany(p => p.LnfNotaFiscalEntradaFaturas)
                    .HasForeignKey(d => d.IdPfjSacado)
                    .HasConstraintName("FK_LNF_NOTA_FISCAL_EN_B2A82B16");

            // Runs last, so another part of this partial class can adjust or override anything set
            // above; with no implementation the call does nothing.
            OnConfigurePartial(builder);
        }
        partial void OnConfigurePartial(EntityTypeBuilder<LnfNotaFiscalEntradaFatura> builder);
    }
}

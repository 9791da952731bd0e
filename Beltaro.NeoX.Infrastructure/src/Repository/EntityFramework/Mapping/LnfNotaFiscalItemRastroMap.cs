/*
 * Maps LnfNotaFiscalItemRastro onto LX_LNF.LNF_NOTA_FISCAL_ITEM_RASTRO. Each row holds a lot
 * number, lot quantity, aggregation code and two dates, and points to an item entrada and an item
 * saida through two indexed foreign keys. EF Core calls Configure while it builds the model, and
 * the constraint names must match those already in the database.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LnfNotaFiscalItemRastroMap
        : IEntityTypeConfiguration<LnfNotaFiscalItemRastro>
    {
        public void Configure(EntityTypeBuilder<LnfNotaFiscalItemRastro> builder)
        {
            builder.HasKey(e => e.IdLnfNotaFiscalItemRastro)
                .HasName("PK_LX_LNF.LNF_NOTA_FISCAL_ITEM_RASTRO");

            builder.ToTable("LNF_NOTA_FISCAL_ITEM_RASTRO", "LX_LNF");

            // Fill factor 80 leaves 20% of each index page free, which is more room for inserts
            // than the 95 used in the romaneio mapping.
            builder.HasIndex(e => e.IdNotaFiscalItemEntrada, "IX_ID_NOTA_FISCAL_ITEM_ENTRADA")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdNotaFiscalItemSaida, "IX_ID_NOTA_FISCAL_ITEM_SAIDA")
                .HasFillFactor(80);

            builder.Property(e => e.IdLnfNotaFiscalItemRastro)
                .HasColumnName("ID_LNF_NOTA_FISCAL_ITEM_RASTRO");

            builder.Property(e => e.CodAgregacao)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("COD_AGREGACAO");

            // If an insert leaves DATA_FABRICACAO out, HasDefaultValueSql makes SQL Server store
            // the current date and time. EF treats the column as database-generated when a row is
            // added.
            builder.Property(e => e.DataFabricacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_FABRICACAO")
                .HasDefaultValueSql("(getdate())");

            builder.Property(e => e.DataValidade)
                .HasColumnType("datetime")
                .HasColumnName("DATA_VALIDADE")
                .HasDefaultValueSql("(getdate())");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdNotaFiscalItemEntrada)
                .HasColumnName("ID_NOTA_FISCAL_ITEM_ENTRADA");

            builder.Property(e => e.IdNotaFiscalItemSaida)
                .HasColumnName("ID_NOTA_FISCAL_ITEM_SAIDA");

            // NumeroLote is the only column in this mapping marked required, so a null lot number
            // fails on save. It holds at most 10 non-Unicode characters.
            builder.Property(e => e.NumeroLote)
                .IsRequired()
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("NUMERO_LOTE");

            // Uses the same numeric(15, 5) as QtdeItem in the romaneio mapping: five decimal
            // places and up to ten digits before the point.
            builder.Property(e => e.QtdeLote)
                .HasColumnName("QTDE_LOTE")
                .HasColumnType("numeric(15, 5)");

            // Both relationships use Cascade. Deleting an item entrada or an item saida also
            // deletes its rastro rows, in tracked entities and through the database constraint.
            builder.HasOne(d => d.IdNotaFiscalItemEntradaNavigation)
                .WithMany(p => p.LnfNotaFiscalItemRastros)
                .HasForeignKey(d => d.IdNotaFiscalItemEntrada)
                .OnDelete(DeleteBehavior.Cascade)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_6A9EFFAF");

            builder.HasOne(d => d.IdNotaFiscalItemSaidaNavigation)
                .WithMany(p => p.LnfNotaFiscalItemRastros)
                .HasForeignKey(d => d.IdNotaFiscalItemSaida)
                .OnDelete(DeleteBehavior.Cascade)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_AAC99B7E");
        }
    }
}

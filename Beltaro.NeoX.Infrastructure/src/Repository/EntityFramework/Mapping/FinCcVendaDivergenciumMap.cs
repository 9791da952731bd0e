/*
 * Maps sale-divergence records onto LX_FIN.FIN_CC_VENDA_DIVERGENCIA for Entity Framework Core.
 * Each row points to one sale through IdCcVenda, and each sale exposes its divergences through
 * FinCcVendaDivergencia. Indexes on the sale and user columns and a database default for the
 * LX_CC_VENDA_DIVERGENCIA column are declared here too.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinCcVendaDivergenciumMap : IEntityTypeConfiguration<FinCcVendaDivergencium>
    {
        public void Configure(EntityTypeBuilder<FinCcVendaDivergencium> builder)
        {
            builder.HasKey(e => e.IdCcVendaDivergencia).HasName("PK_LX_FIN.FIN_CC_VENDA_DIVERGENCIA");

            builder.ToTable("FIN_CC_VENDA_DIVERGENCIA", "LX_FIN");

            // A fill factor of 80 leaves about 20% free space in each index leaf page when the
            // index is built, so later inserts split pages less often.
            builder.HasIndex(e => e.IdCcUsuarioMov, "IX_ID_CC_USUARIO_MOV").HasFillFactor(80);

            builder.HasIndex(e => e.IdCcVenda, "IX_ID_CC_VENDA").HasFillFactor(80);

            // No ValueGeneratedNever is set on this key, so EF's own key conventions decide
            // whether the database generates it.
            builder.Property(e => e.IdCcVendaDivergencia).HasColumnName("ID_CC_VENDA_DIVERGENCIA");

            builder.Property(e => e.DataCcMov)
                .HasColumnType("datetime")
                .HasColumnName("DATA_CC_MOV");

            builder.Property(e => e.IdCcUsuarioMov).HasColumnName("ID_CC_USUARIO_MOV");

            builder.Property(e => e.IdCcVenda).HasColumnName("ID_CC_VENDA");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IndicaCorrigido).HasColumnName("INDICA_CORRIGIDO");

            // When EF finds the CLR default in this property on insert, it leaves the column out
            // and the database fills in 1.
            builder.Property(e => e.LxCcVendaDivergencia)
                .HasColumnName("LX_CC_VENDA_DIVERGENCIA")
                .HasDefaultValueSql("((1))");

            // The changed and original values are both stored as text of up to 20 non-Unicode
            // characters, and neither is marked required.
            builder.Property(e => e.ValorAlterado)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("VALOR_ALTERADO");

            builder.Property(e => e.ValorOriginal)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("VALOR_ORIGINAL");

            // The relationship has FinCcVendaDivergencia on the sale side and uses IdCcVenda as
            // its key, which the IX_ID_CC_VENDA index above also covers.
            builder.HasOne(d => d.IdCcVendaNavigation).WithMany(p => p.FinCcVendaDivergencia)
                .HasForeignKey(d => d.IdCcVenda)
                .HasConstraintName("FK_FIN_CC_VENDA_DIVER_E3C7E419");
        }
    }
}

/*
 * Maps CrmCategoriaFaixaValor onto LX_CRM.CRM_CATEGORIA_FAIXA_VALOR. It follows the same pattern
 * as the recency and frequency maps: chain-scoped value bands with a one-character code, a
 * description, and numeric(14, 2) lower and upper bounds.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmCategoriaFaixaValorMap : IEntityTypeConfiguration<CrmCategoriaFaixaValor>
    {
        public void Configure(EntityTypeBuilder<CrmCategoriaFaixaValor> builder)
        {
            // Naming the key keeps the constraint as XPK_CRM_CATEGORIA_FAIXA_VALOR.
            builder.HasKey(e => e.IdCategoriaFaixaValor).HasName("XPK_CRM_CATEGORIA_FAIXA_VALOR");

            builder.ToTable("CRM_CATEGORIA_FAIXA_VALOR", "LX_CRM");

            // The standalone chain index supports lookups by IdBandeiraRede, which the
            // IdBeltaro-first unique index cannot.
            builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

            // The lower bound is unique per IdBeltaro and chain; upper bounds are not checked
            // against neighbouring bands.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdBandeiraRede, e.ValorMaiorIgualQue }, "XAK1_CRM_CATEGORIA_FAIXA_VALOR")
                .IsUnique();

            builder.Property(e => e.IdCategoriaFaixaValor)
                .HasColumnName("ID_CATEGORIA_FAIXA_VALOR");
            // A required single non-Unicode character in a fixed-length column.
            builder.Property(e => e.CodFaixaValor)
                .IsRequired()
                .HasMaxLength(1)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("COD_FAIXA_VALOR");
            // The description is required, with a 50-character non-Unicode limit checked by the
            // database rather than by EF.
            builder.Property(e => e.DescFaixaValor)
                .IsRequired()
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("DESC_FAIXA_VALOR");
            builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            // numeric(14, 2) holds amounts up to 999999999999.99, with two decimals. For example,
            // 150 is stored as 150.00, and extra decimal places cannot be kept exactly.
            builder.Property(e => e.ValorMaiorIgualQue)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR_MAIOR_IGUAL_QUE");
            builder.Property(e => e.ValorMenorQue)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR_MENOR_QUE");

            // ClientSetNull adds no database cascade. A tracked chain's deletion nulls
            // IdBandeiraRede on loaded bands, while any unloaded band makes the database reject
            // the delete.
            builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.CrmCategoriaFaixaValors)
                .HasForeignKey(d => d.IdBandeiraRede)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CRM_CATEGORIA_FAIX_CC90A167");
        }
    }
}

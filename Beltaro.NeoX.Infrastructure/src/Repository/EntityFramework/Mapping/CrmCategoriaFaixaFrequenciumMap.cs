/*
 * Maps CrmCategoriaFaixaFrequencium onto LX_CRM.CRM_CATEGORIA_FAIXA_FREQUENCIA. Each row is a
 * frequency band for a chain: a one-character code, a description, and a lower and an upper bound
 * stored as numeric(14, 2). Besides the unique lower bound, the map enforces no relation between a
 * band's two bounds, such as their order.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmCategoriaFaixaFrequenciumMap : IEntityTypeConfiguration<CrmCategoriaFaixaFrequencium>
    {
        public void Configure(EntityTypeBuilder<CrmCategoriaFaixaFrequencium> builder)
        {
            // The named key keeps the constraint as XPK_CRM_CATEGORIA_FAIXA_FREQUENCIA rather than
            // an EF-generated name.
            builder.HasKey(e => e.IdCategoriaFaixaFrequencia).HasName("XPK_CRM_CATEGORIA_FAIXA_FREQUENCIA");

            builder.ToTable("CRM_CATEGORIA_FAIXA_FREQUENCIA", "LX_CRM");

            // The separate chain index lets queries by IdBandeiraRede seek without the IdBeltaro
            // prefix that the unique index needs.
            builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

            // Only the lower bound is unique per IdBeltaro and chain; nothing here stops bands
            // from overlapping or leaving gaps, e.g. 0–2 and 1–5.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdBandeiraRede, e.FrequenciaMaiorIgualQue }, "XAK1_CRM_CATEGORIA_FAIXA_FREQUENCIA")
                .IsUnique();

            builder.Property(e => e.IdCategoriaFaixaFrequencia)
                .HasColumnName("ID_CATEGORIA_FAIXA_FREQUENCIA");
            // IsFixedLength with HasMaxLength(1) and no Unicode gives a one-character fixed
            // column, so each band code is exactly one character.
            builder.Property(e => e.CodFaixaFrequencia)
                .IsRequired()
                .HasMaxLength(1)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("COD_FAIXA_FREQUENCIA");
            builder.Property(e => e.DescFaixaFrequencia)
                .IsRequired()
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("DESC_FAIXA_FREQUENCIA");
            // numeric(14, 2) allows up to 12 digits before the point and 2 after, so
            // 999999999999.99 is the largest value. A value such as 3.456 cannot be stored
            // exactly.
            builder.Property(e => e.FrequenciaMaiorIgualQue)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("FREQUENCIA_MAIOR_IGUAL_QUE");
            builder.Property(e => e.FrequenciaMenorQue)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("FREQUENCIA_MENOR_QUE");
            builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            // With ClientSetNull there is no database cascade. Deleting a tracked chain nulls
            // IdBandeiraRede on the bands EF has loaded, and bands that are not loaded make the
            // delete fail in the database.
            builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.CrmCategoriaFaixaFrequencia)
                .HasForeignKey(d => d.IdBandeiraRede)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CRM_CATEGORIA_FAIX_0DBAFFFC");
        }
    }
}

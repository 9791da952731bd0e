/*
 * Maps StkEtiquetum onto table LX_STK.STK_ETIQUETA for EF Core. It fixes the key, the column names
 * and the string sizes, and adds two indexes on IdBeltaro, so the model matches the existing
 * schema instead of EF's naming conventions.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class StkEtiquetumMap : IEntityTypeConfiguration<StkEtiquetum>
    {
        public void Configure(EntityTypeBuilder<StkEtiquetum> builder)
        {
            // The explicit constraint name keeps generated migrations aimed at the existing
            // primary key instead of the convention name PK_STK_ETIQUETA.
            builder.HasKey(e => e.IdStkEtiqueta)
                .HasName("PK__STK_ETIQ__464908347E53969C");

            builder.ToTable("STK_ETIQUETA", "LX_STK");

            builder.HasIndex(e => e.IdBeltaro, "IX_ID_BELTARO");

            // One description per IdBeltaro: a second label with the same description under the
            // same IdBeltaro fails with a unique-key violation on save.
            builder.HasIndex(e => new { e.IdBeltaro, e.Descricao }, "U_ID_BELTARO_DESCRICAO")
                .IsUnique();

            builder.Property(e => e.IdStkEtiqueta).HasColumnName("ID_STK_ETIQUETA");

            // Required plus non-Unicode makes this a varchar(3999) NOT NULL column. The database,
            // not EF, rejects a null code when the row is inserted.
            builder.Property(e => e.CodigoEtiqueta)
                .IsRequired()
                .HasMaxLength(3999)
                .IsUnicode(false)
                .HasColumnName("CODIGO_ETIQUETA");

            builder.Property(e => e.Descricao)
                .IsRequired()
                .HasMaxLength(250)
                .IsUnicode(false)
                .HasColumnName("DESCRICAO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        }
    }
}

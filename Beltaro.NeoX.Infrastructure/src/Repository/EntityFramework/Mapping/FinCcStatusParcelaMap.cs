/*
 * Maps the parcela-status lookup entity onto the LX_FIN.FIN_CC_STATUS_PARCELA table for Entity
 * Framework Core, which calls Configure once while it builds the model. It fixes the key and its
 * constraint name, the column names, and the size and encoding of the code and description
 * columns.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinCcStatusParcelaMap : IEntityTypeConfiguration<FinCcStatusParcela>
    {
        public void Configure(EntityTypeBuilder<FinCcStatusParcela> builder)
        {
            builder.HasKey(e => e.IdCcStatusParcela).HasName("XPK_FIN_CC_STATUS_PARCELA");

            builder.ToTable("FIN_CC_STATUS_PARCELA", "LX_FIN");

            // ValueGeneratedNever makes EF expect the caller to set the id before insert instead
            // of reading a database-generated value back.
            builder.Property(e => e.IdCcStatusParcela)
                .ValueGeneratedNever()
                .HasColumnName("ID_CC_STATUS_PARCELA");

            builder.Property(e => e.CodCcStatusParcela)
                .IsRequired()
                .HasMaxLength(2)
                .IsUnicode(false)
                .HasColumnName("COD_CC_STATUS_PARCELA");

            builder.Property(e => e.DescCcStatusPercela)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_CC_STATUS_PERCELA");
        }
    }
}

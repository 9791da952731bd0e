/*
 * Maps the LjvAtendimentoItemGuid entity to the LX_LJV.LJV_ATENDIMENTO_ITEM_GUID table for Entity
 * Framework Core, keying rows by the new value and keeping old values unique.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

using Beltaro.NeoX.Entity;
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvAtendimentoItemGuidMap : IEntityTypeConfiguration<LjvAtendimentoItemGuid>
    {

        public void Configure(EntityTypeBuilder<LjvAtendimentoItemGuid> builder)
        {
            builder.HasKey(e => e.ValorNovo).HasName("PK__LJV_ATEN__F75ACE382C6D716E");

            builder.ToTable("LJV_ATENDIMENTO_ITEM_GUID", "LX_LJV");

            // Rejects a second row with the same ValorAntigo; fill factor 80 leaves index pages a
            // fifth empty.
            builder.HasIndex(e => e.ValorAntigo, "XAK_LJV_ATENDIMENTO_ITEM_GUID")
                .IsUnique()
                .HasFillFactor(80);

            // The application must assign ValorNovo before insert, since the database never
            // generates it.
            builder.Property(e => e.ValorNovo)
                .ValueGeneratedNever()
                .HasColumnName("VALOR_NOVO");
            builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
        }

    }
}

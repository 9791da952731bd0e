/*
 * Maps LjvAtendimentoDescontoGuid to a table that pairs an old value with a new one. Both sides
 * are unique: the new value is the key, and the old value has a unique index.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Mapping para tabela LJV_ATENDIMENTO_DESCONTO_GUID
/// </summary>
public class LjvAtendimentoDescontoGuidMap : IEntityTypeConfiguration<LjvAtendimentoDescontoGuid>
{
    /// <summary>
    /// Configura Entity LjvAtendimentoDescontoGuid
    /// </summary>
    public void Configure(EntityTypeBuilder<LjvAtendimentoDescontoGuid> builder)
    {
        // HasName sets the primary key constraint name that EF uses in generated schema, instead
        // of its default PK_ name.
        builder.HasKey(e => e.ValorNovo).HasName("PK__LJV_ATEN__F75ACE380FDE5866");

        builder.ToTable("LJV_ATENDIMENTO_DESCONTO_GUID", "LX_LJV");

        // Because the index is unique, each old value pairs with at most one new value. Fill
        // factor 80 leaves about 20% free space in each index leaf page.
        builder.HasIndex(e => e.ValorAntigo, "XAK_LJV_ATENDIMENTO_DESCONTO_GUID")
            .IsUnique()
            .HasFillFactor(80);

        // EF never generates ValorNovo, so the caller must set it before the row is inserted.
        builder.Property(e => e.ValorNovo)
            .ValueGeneratedNever()
            .HasColumnName("VALOR_NOVO");
        builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
    }
}

/*
 * Maps LjvAtendimentoDocFiscalGuid to a one-to-one table of old and new values in LX_LJV. It uses
 * the new value as the key and a unique index on the old value.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Mapping para tabela LJV_ATENDIMENTO_DOC_FISCAL_GUID
/// </summary>
public class LjvAtendimentoDocFiscalGuidMap : IEntityTypeConfiguration<LjvAtendimentoDocFiscalGuid>
{
    /// <summary>
    /// Configura Entity LjvAtendimentoDocFiscalGuid
    /// </summary>
    public void Configure(EntityTypeBuilder<LjvAtendimentoDocFiscalGuid> builder)
    {
        // The primary key constraint name is set explicitly, so generated schema uses this name
        // rather than one built by EF.
        builder.HasKey(e => e.ValorNovo).HasName("PK__LJV_ATEN__F75ACE3845870299");

        builder.ToTable("LJV_ATENDIMENTO_DOC_FISCAL_GUID", "LX_LJV");

        // The unique index rejects a second row with the same ValorAntigo. The 80 fill factor
        // leaves about a fifth of each leaf page free.
        builder.HasIndex(e => e.ValorAntigo, "XAK_LJV_ATENDIMENTO_DOC_FISCAL_GUID")
            .IsUnique()
            .HasFillFactor(80);

        // Since ValueGeneratedNever is set, inserts must supply ValorNovo; the database does not
        // create it.
        builder.Property(e => e.ValorNovo)
            .ValueGeneratedNever()
            .HasColumnName("VALOR_NOVO");
        builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
    }
}

/*
 * Tells Entity Framework Core how to read rows of the LJV_ATENDIMENTO_DESCONTO_CONSOLIDADO_STAGE
 * table in schema LX_LJV into LjvAtendimentoDescontoConsolidadoStage, one property per column.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Mapping para tabela LJV_ATENDIMENTO_DESCONTO_CONSOLIDADO_STAGE
/// </summary>
public class LjvAtendimentoDescontoConsolidadoStageMap : IEntityTypeConfiguration<LjvAtendimentoDescontoConsolidadoStage>
{
    /// <summary>
    /// Configura Entity LjvAtendimentoDescontoConsolidadoStage
    /// </summary>
    public void Configure(EntityTypeBuilder<LjvAtendimentoDescontoConsolidadoStage> builder)
    {
        // The entity has no key, so EF Core can query these rows but never tracks them, and cannot
        // insert, update or delete them through the context.
        builder.HasNoKey();

        builder.ToTable("LJV_ATENDIMENTO_DESCONTO_CONSOLIDADO_STAGE", "LX_LJV");

        builder.Property(e => e.IdAtendimentoItem).HasColumnName("ID_ATENDIMENTO_ITEM");
        builder.Property(e => e.IdSku).HasColumnName("ID_SKU");
        builder.Property(e => e.LxOrigemDesconto).HasColumnName("LX_ORIGEM_DESCONTO");
        // numeric(33, 13) holds 13 decimal places and up to 20 integer digits. Stating it here
        // stops EF from using its default decimal precision for this column.
        builder.Property(e => e.ValorAcrescimo)
            .HasColumnType("numeric(33, 13)")
            .HasColumnName("VALOR_ACRESCIMO");
        builder.Property(e => e.ValorDesconto)
            .HasColumnType("numeric(33, 13)")
            .HasColumnName("VALOR_DESCONTO");
    }
}

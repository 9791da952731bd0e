/*
 * Maps the entity to the view VW_LDC_LOJA_VENDA_TROCA_ORIGEM in the default schema, keyed by a
 * single column. It names every column and sets the lengths and types that differ from the
 * defaults.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Mapping;

public class VwLdcLojaVendaTrocaOrigemMap : IEntityTypeConfiguration<VwLdcLojaVendaTrocaOrigem>
{
    public void Configure(EntityTypeBuilder<VwLdcLojaVendaTrocaOrigem> builder)
    {
        builder.ToView("VW_LDC_LOJA_VENDA_TROCA_ORIGEM");

        // Each IdAtedimentoDevolucao value must appear only once in the view's results. Rows
        // repeating a value would be resolved to one tracked entity.
        builder.HasKey(e => e.IdAtedimentoDevolucao);

        builder.Property(e => e.CodLojaDevolucao)
            .HasMaxLength(20)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("COD_LOJA_DEVOLUCAO");
        builder.Property(e => e.CodLojaOrigem)
            .HasMaxLength(20)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("COD_LOJA_ORIGEM");
        // Both date columns are pinned to datetime rather than the provider's default mapping for
        // date-time properties.
        builder.Property(e => e.DataAtendimentoOrigem)
            .HasColumnType("datetime")
            .HasColumnName("DATA_ATENDIMENTO_ORIGEM");
        builder.Property(e => e.DataDevolucao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_DEVOLUCAO");
        builder.Property(e => e.IdAtedimentoDevolucao).HasColumnName("ID_ATEDIMENTO_DEVOLUCAO");
        builder.Property(e => e.IdAtendimentoOrigem).HasColumnName("ID_ATENDIMENTO_ORIGEM");
        builder.Property(e => e.ItemDevolucao).HasColumnName("ITEM_DEVOLUCAO");
        builder.Property(e => e.SeqItemDevolucao).HasColumnName("SEQ_ITEM_DEVOLUCAO");
        builder.Property(e => e.SeqItemOrigem).HasColumnName("SEQ_ITEM_ORIGEM");
    }
}

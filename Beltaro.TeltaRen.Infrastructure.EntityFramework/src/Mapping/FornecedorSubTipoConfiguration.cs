/*
 * Maps FornecedorSubTipo onto table FORNECEDOR_SUBTIPO, and its two non-Unicode text columns
 * together form the key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Mapping;

public class FornecedorSubTipoConfiguration : IEntityTypeConfiguration<FornecedorSubTipo>
{
    public void Configure(EntityTypeBuilder<FornecedorSubTipo> builder)
    {
        // The key is composite, so a row is identified by the SubTipoFornecedor and Tipo pair. Two
        // rows may share one of the values but not both, and EF Core tracks instances by the pair.
        builder.HasKey(e => new { e.SubTipoFornecedor, e.Tipo })
            .HasName("XPKFORNECEDOR_SUBTIPO");

        builder.ToTable("FORNECEDOR_SUBTIPO");

        builder.Property(e => e.SubTipoFornecedor)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("SUBTIPO_FORNECEDOR");

        builder.Property(e => e.Tipo)
            .HasMaxLength(25)
            .IsUnicode(false)
            .HasColumnName("TIPO");

        builder.Property(e => e.DataParaTransferencia)
            .HasColumnType("datetime")
            .HasColumnName("DATA_PARA_TRANSFERENCIA");
    }
}

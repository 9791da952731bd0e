/*
 * EF Core mapping for return reasons in LX_LJV.LJV_MOTIVO_DEVOLUCAO. It names the key and maps
 * each property to its column, with no indexes or relationships defined.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvMotivoDevolucaoMap : IEntityTypeConfiguration<LjvMotivoDevolucao>
{
    public void Configure(EntityTypeBuilder<LjvMotivoDevolucao> builder)
    {
        builder.HasKey(e => e.IdMotivoDevolucao).HasName("XPK_LJV_MOTIVO_DEVOLUCAO");

        builder.ToTable("LJV_MOTIVO_DEVOLUCAO", "LX_LJV");

        builder.Property(e => e.IdMotivoDevolucao).HasColumnName("ID_MOTIVO_DEVOLUCAO");
        builder.Property(e => e.AprovacaoGerente).HasColumnName("APROVACAO_GERENTE");
        // The code is required and limited to 5 non-Unicode characters, and the description below
        // to 60. A null or longer value in either fails at save.
        builder.Property(e => e.CodMotivoDevolucao)
            .IsRequired()
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("COD_MOTIVO_DEVOLUCAO");
        builder.Property(e => e.DescMotivoDevolucao)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_MOTIVO_DEVOLUCAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
    }
}

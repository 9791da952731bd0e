/*
 * Maps LjvTefRede onto table LJV_TEF_REDE in schema LX_LJV, with a fixed-length code as primary
 * key, two optional short codes beside it and a required description.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvTefRedeMap : IEntityTypeConfiguration<LjvTefRede>
{
    public void Configure(EntityTypeBuilder<LjvTefRede> builder)
    {
        builder.HasKey(e => e.LxCodTefRede).HasName("XPK_LJV_TEF_REDE");

        builder.ToTable("LJV_TEF_REDE", "LX_LJV");

        // The key is a fixed-length non-Unicode column of 5 characters, while the two codes that
        // follow have the same 5-character limit but vary in length.
        builder.Property(e => e.LxCodTefRede)
            .HasMaxLength(5)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("LX_COD_TEF_REDE");
        builder.Property(e => e.CodRedeConciliacao)
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("COD_REDE_CONCILIACAO");
        builder.Property(e => e.CodRedeConfaz)
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("COD_REDE_CONFAZ");
        builder.Property(e => e.DescTefRede)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_TEF_REDE");
    }
}

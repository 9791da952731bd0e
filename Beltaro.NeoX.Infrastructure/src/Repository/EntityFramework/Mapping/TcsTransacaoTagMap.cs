/*
 * Maps transaction tags onto TCS_TRANSACAO_TAG in schema LX_TCS, with up to 4000 non-Unicode
 * characters of tag text per row.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class TcsTransacaoTagMap : IEntityTypeConfiguration<TcsTransacaoTag>
    {
        public void Configure(EntityTypeBuilder<TcsTransacaoTag> builder)
        {
            builder.HasKey(e => e.IdTcsTransacaoTag)
                .HasName("XPK_TCS_TRANSACAO_TAG");

            builder.ToTable("TCS_TRANSACAO_TAG", "LX_TCS");

            // The unique index allows at most one tag row per transaction. Adding a second row
            // with the same IdTransacao fails at SaveChanges, so changing a tag means updating the
            // existing row.
            builder.HasIndex(e => e.IdTransacao, "XAK1_TCS_TRANSACAO_TAG")
                .IsUnique();

            builder.Property(e => e.IdTcsTransacaoTag)
                .HasColumnName("ID_TCS_TRANSACAO_TAG");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdTransacao).HasColumnName("ID_TRANSACAO");

            builder.Property(e => e.Tag)
                .IsRequired()
                .HasMaxLength(4000)
                .IsUnicode(false)
                .HasColumnName("TAG");
        }
    }
}

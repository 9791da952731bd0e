/*
 * Maps TbcTransportadora onto LX_TBC.TBC_TRANSPORTADORA as a one-to-one extension of TbcPfj. The
 * carrier's key is also its foreign key to TbcPfj, so each carrier row shares its id with one
 * TbcPfj row. Two columns take database defaults when EF Core leaves them out of an insert.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TbcTransportadoraMap : IEntityTypeConfiguration<TbcTransportadora>
{
    public void Configure(EntityTypeBuilder<TbcTransportadora> builder)
    {
        builder.HasKey(e => e.IdTransportadora).HasName("XPK_TBC_TRANSPORTADORA");

        builder.ToTable("TBC_TRANSPORTADORA", "LX_TBC");

        builder.HasIndex(e => e.IdTransportadora, "IX_ID_TRANSPORTADORA");

        // The id is never generated, so before saving, the caller must set IdTransportadora to the
        // id of the TbcPfj row the carrier extends.
        builder.Property(e => e.IdTransportadora)
            .ValueGeneratedNever()
            .HasColumnName("ID_TRANSPORTADORA");
        // If the property is null on insert, the database default fills it, and the fixed-length
        // column stores it as "0" padded with spaces to 18 characters.
        builder.Property(e => e.CodigoTransportadora)
            .HasMaxLength(18)
            .IsUnicode(false)
            .IsFixedLength()
            .HasDefaultValueSql("((0))")
            .HasColumnName("CODIGO_TRANSPORTADORA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        // When the property holds its CLR default on insert, EF Core omits the column and the
        // database stores 1.
        builder.Property(e => e.LxViaTransporte)
            .HasDefaultValueSql("((1))")
            .HasColumnName("LX_VIA_TRANSPORTE");
        builder.Property(e => e.NomeTransportadora)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("NOME_TRANSPORTADORA");
        builder.Property(e => e.RntcTransportadora)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("RNTC_TRANSPORTADORA");

        builder.HasOne(d => d.TbcPfj).WithOne(p => p.TbcTransportadora)
            .HasForeignKey<TbcTransportadora>(d => d.IdTransportadora)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TBC_TRANSPORTADORA_CB2229B2");
    }
}

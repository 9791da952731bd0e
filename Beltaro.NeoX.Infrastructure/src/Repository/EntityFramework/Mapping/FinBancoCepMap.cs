/*
 * Maps bank CEP ranges to LX_FIN.FIN_BANCO_CEP; each row links a FinBanco through IdBanco to a
 * start CEP, an end CEP and an optional Agencia string.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinBancoCepMap : IEntityTypeConfiguration<FinBancoCep>
{
    public void Configure(EntityTypeBuilder<FinBancoCep> builder)
    {
        builder.HasKey(e => e.IdBancoCep).HasName("XPK_FIN_BANCO_CEP");

        builder.ToTable("FIN_BANCO_CEP", schema: "LX_FIN");

        builder.HasIndex(e => e.IdBanco, "IX_ID_BANCO");

        // Only the start of a range is unique within a bank; CepFinal is not part of this key, so
        // two rows for one bank must differ in CepInicial.
        builder.HasIndex(e => new { e.IdBanco, e.CepInicial }, "XAK1_FIN_BANCO_CEP").IsUnique();

        builder.HasIndex(e => e.IdBanco, "XIE1_FIN_BANCO_CEP");

        builder.Property(e => e.IdBancoCep).HasColumnName("ID_BANCO_CEP");
        builder.Property(e => e.Agencia)
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("AGENCIA");
        // IsFixedLength with length 8 and no Unicode gives char(8); SQL Server pads shorter values
        // with trailing spaces, so "0100" is stored as "0100" plus four spaces.
        builder.Property(e => e.CepFinal)
            .IsRequired()
            .IsFixedLength()
            .HasMaxLength(8)
            .IsUnicode(false)
            .HasColumnName("CEP_FINAL");
        builder.Property(e => e.CepInicial)
            .IsRequired()
            .IsFixedLength()
            .HasMaxLength(8)
            .IsUnicode(false)
            .HasColumnName("CEP_INICIAL");
        builder.Property(e => e.IdBanco).HasColumnName("ID_BANCO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        builder.HasOne(d => d.IdBancoNavigation).WithMany(p => p.FinBancoCeps)
            .HasForeignKey(d => d.IdBanco)
            .HasConstraintName("FK_FIN_BANCO_CEP_D275D30D");
    }
}

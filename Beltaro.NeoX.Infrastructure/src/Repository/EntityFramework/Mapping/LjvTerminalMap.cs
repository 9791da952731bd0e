/*
 * Maps LjvTerminal onto LJV_TERMINAL in schema LX_LJV, giving each property its column name,
 * bounding the string lengths and marking the required strings. Besides the primary key, it
 * declares a plain index on IdLoja for the store relationship at the end and a unique index on the
 * pair of IdBeltaro and Hostname. The IdLojaNavigation reference ties each terminal into the
 * LjvTerminals collection on the other side through IdLoja.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvTerminalMap : IEntityTypeConfiguration<LjvTerminal>
{
    public void Configure(EntityTypeBuilder<LjvTerminal> builder)
    {
        builder.HasKey(e => e.IdTerminal).HasName("XPK_LJV_TERMINAL");

        builder.ToTable("LJV_TERMINAL", "LX_LJV");

        builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

        // Unique pair: the same hostname may repeat under different IdBeltaro values but only once
        // within one.
        builder.HasIndex(e => new { e.IdBeltaro, e.Hostname }, "XAK1_LJV_TERMINAL").IsUnique();

        builder.Property(e => e.IdTerminal).HasColumnName("ID_TERMINAL");
        // Unlike the other strings here, the code is fixed-length, so it always occupies all 6
        // characters.
        builder.Property(e => e.CodTerminal)
            .IsRequired()
            .HasMaxLength(6)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("COD_TERMINAL");
        builder.Property(e => e.DescTerminal)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_TERMINAL");
        builder.Property(e => e.EcfPorta)
            .HasMaxLength(6)
            .IsUnicode(false)
            .HasColumnName("ECF_PORTA");
        builder.Property(e => e.EcfVelocidade).HasColumnName("ECF_VELOCIDADE");
        builder.Property(e => e.EnderecoIp)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("ENDERECO_IP");
        // Hostname has the same 40-character limit as the IP address and forms half of the unique
        // pair declared above.
        builder.Property(e => e.Hostname)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("HOSTNAME");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.IndicaTerminalMestre).HasColumnName("INDICA_TERMINAL_MESTRE");
        builder.Property(e => e.TefPortaPinpad)
            .HasMaxLength(6)
            .IsUnicode(false)
            .HasColumnName("TEF_PORTA_PINPAD");
        builder.Property(e => e.TefTerminal)
            .HasMaxLength(12)
            .IsUnicode(false)
            .HasColumnName("TEF_TERMINAL");

        // Deleting the referenced store through EF sets IdLoja to null only on terminals the
        // context is tracking; ClientSetNull gives the database constraint no delete action, so
        // terminal rows that are not loaded make the store delete fail.
        builder.HasOne(d => d.IdLojaNavigation)
            .WithMany(p => p.LjvTerminals)
            .HasForeignKey(d => d.IdLoja)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_TERMINAL_E33A9957");
    }
}

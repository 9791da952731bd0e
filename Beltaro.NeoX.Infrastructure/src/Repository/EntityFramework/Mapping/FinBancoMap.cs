/*
 * Maps FinBanco to LX_FIN.FIN_BANCO; the agency and CEP maps configure their links to it from
 * their own side, so no relationship is declared here.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Maps banks; the bank code is unique per ID_BELTARO value, not across the whole table.
/// </summary>
public class FinBancoMap : IEntityTypeConfiguration<FinBanco>
{
    public void Configure(EntityTypeBuilder<FinBanco> builder)
    {
        builder.HasKey(e => e.IdBanco).HasName("XPK_FIN_BANCO");

        builder.ToTable("FIN_BANCO", schema: "LX_FIN");

        // Fill factor 95 leaves about 5% of each leaf page free when the index is built.
        builder.HasIndex(e => new { e.IdBeltaro, e.CodigoBanco }, "XAK1FIN_BANCOS").IsUnique().HasFillFactor(95);

        builder.Property(e => e.IdBanco).HasColumnName("ID_BANCO");
        // Required varchar(5) code; with IdBeltaro it forms the unique key above.
        builder.Property(e => e.CodigoBanco)
            .IsRequired()
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("CODIGO_BANCO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.NomeBanco)
            .IsRequired()
            .HasMaxLength(90)
            .IsUnicode(false)
            .HasColumnName("NOME_BANCO");
    }
}

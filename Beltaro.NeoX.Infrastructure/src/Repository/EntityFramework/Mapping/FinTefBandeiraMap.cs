/*
 * Maps FinTefBandeira to FIN_TEF_BANDEIRA in LX_FIN as a standalone table keyed by a short code,
 * with no relationships configured on this side.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinTefBandeiraMap : IEntityTypeConfiguration<FinTefBandeira>
{
    public void Configure(EntityTypeBuilder<FinTefBandeira> builder)
    {
        builder.HasKey(e => e.IdCodTefBandeira).HasName("XPK_FIN_TEF_BANDEIRA");

        builder.ToTable("FIN_TEF_BANDEIRA", "LX_FIN");

        // A fixed length with a maximum of 5 and no Unicode gives char(5). A key saved as "AB"
        // comes back padded as "AB   ", which SQL Server comparisons ignore but C# string equality
        // does not.
        builder.Property(e => e.IdCodTefBandeira)
            .HasMaxLength(5)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("ID_COD_TEF_BANDEIRA");
        builder.Property(e => e.CodBandeiraConciliacao)
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("COD_BANDEIRA_CONCILIACAO");
        builder.Property(e => e.CodBandeiraConfaz)
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("COD_BANDEIRA_CONFAZ");
        builder.Property(e => e.CodCnpj)
            .HasMaxLength(14)
            .IsUnicode(false)
            .HasColumnName("COD_CNPJ");
        builder.Property(e => e.CodTransacaoRedeConciliacao)
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("COD_TRANSACAO_REDE_CONCILIACAO");
        // IsRequired makes this column NOT NULL, while the other code columns in this mapping stay
        // optional varchar columns.
        builder.Property(e => e.DescTefBandeira)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_TEF_BANDEIRA");
    }
}

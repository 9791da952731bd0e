/*
 * Configures how EF Core stores FinCarteiraCobranca in LX_FIN.FIN_CARTEIRA_COBRANCA. It sets the
 * key, an index, column names and types, and a many-to-one link through IdContaFinanceira, then
 * lets another part of the partial class add settings.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public partial class FinCarteiraCobrancaMap : IEntityTypeConfiguration<FinCarteiraCobranca>
{
    public void Configure(EntityTypeBuilder<FinCarteiraCobranca> builder)
    {
        builder.HasKey(e => e.IdCarteiraCobranca)
            .HasName("XPK_FIN_CARTEIRA_COBRANCA");

        builder.ToTable("FIN_CARTEIRA_COBRANCA", "LX_FIN");

        builder.HasIndex(e => e.IdContaFinanceira, "IX_ID_CONTA_FINANCEIRA");

        builder.Property(e => e.IdCarteiraCobranca)
            .HasColumnName("ID_CARTEIRA_COBRANCA");
        builder.Property(e => e.DescCarteiraCobranca)
            .IsRequired()
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("DESC_CARTEIRA_COBRANCA");
        builder.Property(e => e.IdContaFinanceira).HasColumnName("ID_CONTA_FINANCEIRA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // IsFixedLength with length 1 and IsUnicode(false) gives a required one-character char(1)
        // column on SQL Server, so each row holds exactly one code character.
        builder.Property(e => e.LxTipoCarteiraCobranca)
            .IsRequired()
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("LX_TIPO_CARTEIRA_COBRANCA");

        builder.HasOne(d => d.IdContaFinanceiraNavigation).WithMany(p => p.FinCarteiraCobrancas)
            .HasForeignKey(d => d.IdContaFinanceira)
            .HasConstraintName("FK_FIN_CARTEIRA_COBRA_F3A7C8FF");

        // This call comes last, so a separate part of this partial class can add to or override
        // the settings above; if no part implements it, the call does nothing.
        OnConfigurePartial(builder);
    }

    partial void OnConfigurePartial(EntityTypeBuilder<FinCarteiraCobranca> builder);
}

/*
 * Maps LcfImpostoCst onto LX_LCF.LCF_IMPOSTO_CST and links each row to its parent through
 * IdImposto, with the parent exposing its rows as LcfImpostoCsts.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LcfImpostoCstMap : IEntityTypeConfiguration<LcfImpostoCst>
{
    public void Configure(EntityTypeBuilder<LcfImpostoCst> builder)
    {
        builder.HasKey(e => e.IdImpostoCst).HasName("XPK_LCF_IMPOSTO_CST");

        builder.ToTable("LCF_IMPOSTO_CST", "LX_LCF");

        builder.HasIndex(e => e.IdImposto, "IX_ID_IMPOSTO");

        // A given situation code may appear only once per IdImposto, so inserting a second row
        // with the same pair fails at the database.
        builder.HasIndex(e => new { e.IdImposto, e.CodSituacaoTributaria }, "XAK1_LCF_IMPOSTO_CST").IsUnique();

        builder.Property(e => e.IdImpostoCst)
            .ValueGeneratedNever()
            .HasColumnName("ID_IMPOSTO_CST");
        builder.Property(e => e.CodSituacaoTributaria)
            .IsRequired()
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("COD_SITUACAO_TRIBUTARIA");
        // This column is required and has no maximum length, and with IsUnicode(false) SQL Server
        // stores it as varchar(max).
        builder.Property(e => e.DescSituacaoTributaria)
            .IsRequired()
            .IsUnicode(false)
            .HasColumnName("DESC_SITUACAO_TRIBUTARIA");
        builder.Property(e => e.IdImposto).HasColumnName("ID_IMPOSTO");
        builder.Property(e => e.LxEntradaSaida).HasColumnName("LX_ENTRADA_SAIDA");
        builder.Property(e => e.TagXml)
            .HasMaxLength(30)
            .IsUnicode(false)
            .HasColumnName("TAG_XML");

        // With ClientSetNull, deleting a tracked parent makes EF null the IdImposto of the
        // children it tracks. The database constraint does not cascade, so untracked children
        // still block the delete.
        builder.HasOne(d => d.IdImpostoNavigation).WithMany(p => p.LcfImpostoCsts)
            .HasForeignKey(d => d.IdImposto)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LCF_IMPOSTO_CST_00BB7FD0");
    }
}

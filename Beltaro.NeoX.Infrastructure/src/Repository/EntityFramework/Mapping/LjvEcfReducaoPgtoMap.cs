/*
 * Maps LjvEcfReducaoPgto rows to LX_LJV.LJV_ECF_REDUCAO_PGTO, keyed by an IdReducaoPgto that the
 * application assigns. Each row links to its parent through IdEcfReducao, which is indexed so a
 * parent's rows can be looked up directly.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvEcfReducaoPgtoMap : IEntityTypeConfiguration<LjvEcfReducaoPgto>
{
    public void Configure(EntityTypeBuilder<LjvEcfReducaoPgto> builder)
    {
        builder
            .HasKey(e => e.IdReducaoPgto)
            .HasName("XPK_LJV_ECF_REDUCAO_PGTO");

        builder.ToTable("LJV_ECF_REDUCAO_PGTO", "LX_LJV");

        builder.HasIndex(e => e.IdEcfReducao, "IX_ID_ECF_REDUCAO")
            .HasFillFactor(95);

        builder.Property(e => e.IdReducaoPgto)
            .HasColumnName("ID_REDUCAO_PGTO")
            .ValueGeneratedNever();

        // Because the column is required and non-Unicode with a limit of 60, SQL Server treats it
        // as varchar(60) rather than nvarchar.
        builder.Property(e => e.DescPgto)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_PGTO");

        builder.Property(e => e.IdEcfReducao).HasColumnName("ID_ECF_REDUCAO");

        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        builder.Property(e => e.SeqPgto).HasColumnName("SEQ_PGTO");

        // This holds up to 12 integer digits and 2 decimals, such as 999999999999.99, and the
        // database stores 0 when an insert leaves the column out.
        builder.Property(e => e.ValorPgto)
            .HasColumnName("VALOR_PGTO")
            .HasColumnType("numeric(14, 2)")
            .HasDefaultValueSql("((0))");

        // Each row reaches its parent through IdEcfReducaoNavigation, and the parent lists these
        // rows in LjvEcfReducaoPgtos.
        builder.HasOne(d => d.IdEcfReducaoNavigation)
            .WithMany(p => p.LjvEcfReducaoPgtos)
            .HasForeignKey(d => d.IdEcfReducao)
            .HasConstraintName("FK_LJV_ECF_REDUCAO_PG_E54C8B27");
    }
}

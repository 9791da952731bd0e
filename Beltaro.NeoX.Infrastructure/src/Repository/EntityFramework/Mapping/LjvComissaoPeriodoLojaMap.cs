/*
 * Maps the LjvComissaoPeriodoLoja entity to table LJV_COMISSAO_PERIODO_LOJA in schema LX_LJV for
 * Entity Framework Core, fixing its key, column names, getdate() defaults, indexes and three
 * foreign keys. Each row ties a commission period to a store and a seller. The period side of the
 * first relationship is configured in LjvComissaoPeriodoMap, and its LjvComissaoPeriodoLojas
 * collection is filled from these rows.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvComissaoPeriodoLojaMap : IEntityTypeConfiguration<LjvComissaoPeriodoLoja>
{
    public void Configure(EntityTypeBuilder<LjvComissaoPeriodoLoja> builder)
    {
        // The key and constraint names are set explicitly, so the model uses these exact database
        // names instead of ones generated by EF convention.
        builder.HasKey(e => e.IdComissaoPeriodoLoja).HasName("XPK_LJV_COMISSAO_PERIODO_LOJA");

        builder.ToTable("LJV_COMISSAO_PERIODO_LOJA", "LX_LJV");

        // These three non-unique indexes support lookups and joins on each foreign key column.
        builder.HasIndex(e => e.IdComissaoPeriodo, "IX_ID_COMISSAO_PERIODO");

        builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

        builder.HasIndex(e => e.IdVendedor, "IX_ID_VENDEDOR");

        // A second insert with the same period, store, seller, period dates and IdBeltaro is
        // rejected by the database. A different start or end date is enough to make the row
        // distinct.
        builder.HasIndex(e => new { e.IdComissaoPeriodo, e.IdLoja, e.IdVendedor, e.DataInicialPeriodo, e.DataFinalPeriodo, e.IdBeltaro }, "XAK1_LJV_COMISSAO_PERIODO_LOJA").IsUnique();

        builder.Property(e => e.IdComissaoPeriodoLoja).HasColumnName("ID_COMISSAO_PERIODO_LOJA");
        // The getdate() default applies only when EF leaves the column out of the INSERT, which
        // happens when the property still holds its CLR default.
        builder.Property(e => e.DataFinalPeriodo)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("DATA_FINAL_PERIODO");
        builder.Property(e => e.DataInicialPeriodo)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("DATA_INICIAL_PERIODO");
        builder.Property(e => e.DataProcessamento)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("DATA_PROCESSAMENTO");
        builder.Property(e => e.IdComissaoPeriodo).HasColumnName("ID_COMISSAO_PERIODO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
        builder.Property(e => e.IdVendedor).HasColumnName("ID_VENDEDOR");
        builder.Property(e => e.LxStatusComissaoPeriodoLoja).HasColumnName("LX_STATUS_COMISSAO_PERIODO_LOJA");

        builder.HasOne(d => d.IdComissaoPeriodoNavigation).WithMany(p => p.LjvComissaoPeriodoLojas)
            .HasForeignKey(d => d.IdComissaoPeriodo)
            .HasConstraintName("FK_LJV_COMISSAO_PERIO_FBB0A5E3");

        // Only the store relationship is set to ClientSetNull, so deleting a tracked store makes
        // EF null IdLoja on loaded rows. The other two relationships keep EF's default delete
        // behavior.
        builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.LjvComissaoPeriodoLojas)
            .HasForeignKey(d => d.IdLoja)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_COMISSAO_PERIO_E17E0BC5");

        builder.HasOne(d => d.IdVendedorNavigation).WithMany(p => p.LjvComissaoPeriodoLojas)
            .HasForeignKey(d => d.IdVendedor)
            .HasConstraintName("FK_LJV_COMISSAO_PERIO_236A0C6F");
    }
}

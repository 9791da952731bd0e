/*
 * Maps the LjvComissaoPeriodo entity to table LJV_COMISSAO_PERIODO in schema LX_LJV for Entity
 * Framework Core. It sets the key, column names, server-side defaults, a varchar description and
 * the foreign keys to the brand network and IdMelravia. Its LjvComissaoPeriodoLojas collection is
 * the principal side of the relationship configured in LjvComissaoPeriodoLojaMap. Its
 * IdComissaoPeriodo key is what those per-store rows point to.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvComissaoPeriodoMap : IEntityTypeConfiguration<LjvComissaoPeriodo>
{
    public void Configure(EntityTypeBuilder<LjvComissaoPeriodo> builder)
    {
        builder.HasKey(e => e.IdComissaoPeriodo).HasName("XPK_LJV_COMISSAO_PERIODO");

        builder.ToTable("LJV_COMISSAO_PERIODO", "LX_LJV");

        // These non-unique indexes cover the two foreign key columns used in joins.
        builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

        builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA");

        // A period is unique for its date range, IdBeltaro, business group and brand network.
        // Overlapping but unequal ranges are not blocked here.
        builder.HasIndex(e => new { e.DataInicialPeriodo, e.DataFinalPeriodo, e.IdBeltaro, e.IdMelravia, e.IdBandeiraRede }, "XAK1_LJV_COMISSAO_PERIODO").IsUnique();

        builder.Property(e => e.IdComissaoPeriodo).HasColumnName("ID_COMISSAO_PERIODO");
        // As with the other date columns, getdate() fills DataCadastramento only when EF omits the
        // column from the INSERT, meaning the property was left at its CLR default.
        builder.Property(e => e.DataCadastramento)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("DATA_CADASTRAMENTO");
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
        // This is stored as varchar(60) rather than nvarchar, so text longer than 60 characters is
        // rejected by the database on save.
        builder.Property(e => e.DescComissaoPeriodo)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_COMISSAO_PERIODO");
        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
        builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IndicaPremioVendedor).HasColumnName("INDICA_PREMIO_VENDEDOR");
        builder.Property(e => e.LxStatusComissaoPeriodo).HasColumnName("LX_STATUS_COMISSAO_PERIODO");
        // The database supplies 1 when EF omits LX_TIPO_COMISSAO. For a non-nullable numeric
        // property, a value of 0 counts as unset, so the row ends up with 1.
        builder.Property(e => e.LxTipoComissao)
            .HasDefaultValueSql("((1))")
            .HasColumnName("LX_TIPO_COMISSAO");

        // Both relationships use ClientSetNull. Deleting a tracked brand network or IdMelravia
        // target makes EF null the foreign key on loaded periods in memory instead of cascading
        // the delete to them.
        builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.LjvComissaoPeriodos)
            .HasForeignKey(d => d.IdBandeiraRede)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_COMISSAO_PERIO_FA0B9993");

        builder.HasOne(d => d.IdMelraviaNavigation).WithMany(p => p.LjvComissaoPeriodos)
            .HasForeignKey(d => d.IdMelravia)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_COMISSAO_PERIO_12D04D1C");
    }
}

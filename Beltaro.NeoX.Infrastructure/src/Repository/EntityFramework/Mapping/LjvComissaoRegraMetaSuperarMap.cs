/*
 * Configures how EF Core maps LjvComissaoRegraMetaSuperar to table LJV_COMISSAO_REGRA_META_SUPERAR
 * in schema LX_LJV, with a date-bounded row, two decimal values defaulting to zero, and one
 * foreign key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvComissaoRegraMetaSuperarMap : IEntityTypeConfiguration<LjvComissaoRegraMetaSuperar>
{
    public void Configure(EntityTypeBuilder<LjvComissaoRegraMetaSuperar> builder)
    {
        builder.HasKey(e => e.IdComissaoRegraMetaSuperar).HasName("XPK_LJV_COMISSAO_REGRA_META_SUPERAR");

        builder.ToTable("LJV_COMISSAO_REGRA_META_SUPERAR", "LX_LJV");

        builder.HasIndex(e => e.IdComissaoRegraVendedor, "IX_ID_COMISSAO_REGRA_VENDEDOR");

        builder.Property(e => e.IdComissaoRegraMetaSuperar).HasColumnName("ID_COMISSAO_REGRA_META_SUPERAR");

        // When DataAtivacao is left at its CLR default, EF omits it and the row receives
        // getdate().
        builder.Property(e => e.DataAtivacao)
            .HasColumnType("datetime")
            .HasDefaultValueSql("(getdate())")
            .HasColumnName("DATA_ATIVACAO");

        builder.Property(e => e.DataDesativacao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_DESATIVACAO");

        builder.Property(e => e.IdComissaoRegraVendedor).HasColumnName("ID_COMISSAO_REGRA_VENDEDOR");

        // numeric(5, 2) holds -999.99 to 999.99; 1000 overflows on save, and an unset value falls
        // back to the database default 0.
        builder.Property(e => e.MetaVendedorSuperar)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(5, 2)")
            .HasColumnName("META_VENDEDOR_SUPERAR");

        builder.Property(e => e.PremioMetaVendedorSuperar)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(5, 2)")
            .HasColumnName("PREMIO_META_VENDEDOR_SUPERAR");

        // No delete behavior is set here, so EF's convention for this foreign key's nullability
        // applies.
        builder.HasOne(d => d.IdComissaoRegraVendedorNavigation).WithMany(p => p.LjvComissaoRegraMetaSuperars)
            .HasForeignKey(d => d.IdComissaoRegraVendedor)
            .HasConstraintName("FK_LJV_COMISSAO_REGRA_A0ACCAD0");
    }
}

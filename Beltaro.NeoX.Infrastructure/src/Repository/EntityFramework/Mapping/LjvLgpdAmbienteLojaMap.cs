/*
 * Maps the store-environment link entity onto table LJV_LGPD_AMBIENTE_LOJA in schema LX_LJV. It
 * sets a three-column composite key, a column name for each property, and five foreign-key
 * relationships, each with a named constraint. Configure only writes to the builder it is given.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvLgpdAmbienteLojaMap : IEntityTypeConfiguration<LjvLgpdAmbienteLoja>
{
    public void Configure(EntityTypeBuilder<LjvLgpdAmbienteLoja> builder)
    {
        // A row is identified only by the whole triple, so the same IdLgpdAmbienteLoja value may
        // appear again with a different IdFilialPfj or IdLoja.
        builder.HasKey(e => new { e.IdLgpdAmbienteLoja, e.IdFilialPfj, e.IdLoja });

        builder.ToTable("LJV_LGPD_AMBIENTE_LOJA", "LX_LJV");

        builder.Property(e => e.IdLgpdAmbienteLoja).HasColumnName("ID_LGPD_AMBIENTE_LOJA");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
        builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");
        builder.Property(e => e.IdLgpdAmbiente).HasColumnName("ID_LGPD_AMBIENTE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        // No OnDelete call here, so this relationship keeps EF Core's default delete behavior,
        // unlike the four relationships below.
        builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.LjvLgpdAmbienteLojas)
            .HasForeignKey(d => d.IdBandeiraRede)
            .HasConstraintName("FK_LJV_LGPD_AMBIENTE_LOJA_TBC_BANDEIRA_REDE");

        // With ClientSetNull, EF Core itself nulls this foreign key on tracked dependents when the
        // principal is deleted, and the database constraint gets no cascade rule.
        builder.HasOne(d => d.IdFilialPfjNavigation).WithMany(p => p.LjvLgpdAmbienteLojas)
            .HasForeignKey(d => d.IdFilialPfj)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_LGPD_AMBIENTE_LOJA_TBC_FILIAL");

        builder.HasOne(d => d.IdMelraviaNavigation).WithMany(p => p.LjvLgpdAmbienteLojas)
            .HasForeignKey(d => d.IdMelravia)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_LGPD_AMBIENTE_LOJA_TBC_GRUPO_ECONOMICO");

        builder.HasOne(d => d.IdLgpdAmbienteNavigation).WithMany(p => p.LjvLgpdAmbienteLojas)
            .HasForeignKey(d => d.IdLgpdAmbiente)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_LGPD_AMBIENTE_LOJA_LJV_LGPD_AMBIENTE");

        builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.LjvLgpdAmbienteLojas)
            .HasForeignKey(d => d.IdLoja)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_LGPD_AMBIENTE_LOJA_LJV_LOJA");
    }
}

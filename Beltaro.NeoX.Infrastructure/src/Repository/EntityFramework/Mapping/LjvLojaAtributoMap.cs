/*
 * Maps the store-attribute entity to table LJV_LOJA_ATRIBUTO in schema LX_LJV for EF Core. It sets
 * exact key, index, column and constraint names instead of EF's conventions. Each row is linked to
 * one attribute, one attribute definition and one store.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvLojaAtributoMap : IEntityTypeConfiguration<LjvLojaAtributo>
{
    public void Configure(EntityTypeBuilder<LjvLojaAtributo> builder)
    {
        builder.HasKey(e => e.IdLjvLojaAtributo).HasName("XPK_LJV_LOJA_ATRIBUTO");

        builder.ToTable("LJV_LOJA_ATRIBUTO", "LX_LJV");

        builder.HasIndex(e => e.IdAtributo, "IX_ID_ATRIBUTO");

        builder.HasIndex(e => e.IdAtributoDefinicao, "IX_ID_ATRIBUTO_DEFINICAO");

        builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

        builder.Property(e => e.IdLjvLojaAtributo).HasColumnName("ID_LJV_LOJA_ATRIBUTO");
        builder.Property(e => e.IdAtributo).HasColumnName("ID_ATRIBUTO");
        builder.Property(e => e.IdAtributoDefinicao).HasColumnName("ID_ATRIBUTO_DEFINICAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
        // A non-Unicode column with a 70-character limit, so on SQL Server it is varchar(70)
        // rather than nvarchar.
        builder.Property(e => e.ValorInformado)
            .HasMaxLength(70)
            .IsUnicode(false)
            .HasColumnName("VALOR_INFORMADO");

        // No OnDelete is set here, so EF's default applies: cascade if IdAtributo is required, or
        // client set-null if it is nullable.
        builder.HasOne(d => d.IdAtributoNavigation).WithMany(p => p.LjvLojaAtributos)
            .HasForeignKey(d => d.IdAtributo)
            .HasConstraintName("FK_LJV_LOJA_ATRIBUTO_A25CF7C0");

        // With ClientSetNull, deleting a definition clears IdAtributoDefinicao only on tracked
        // rows. The database constraint takes no action, so any untracked referencing rows make
        // the delete fail.
        builder.HasOne(d => d.IdAtributoDefinicaoNavigation).WithMany(p => p.LjvLojaAtributos)
            .HasForeignKey(d => d.IdAtributoDefinicao)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_LOJA_ATRIBUTO_072BB5A4");

        builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.LjvLojaAtributos)
            .HasForeignKey(d => d.IdLoja)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_LOJA_ATRIBUTO_E948CBFE");
    }
}

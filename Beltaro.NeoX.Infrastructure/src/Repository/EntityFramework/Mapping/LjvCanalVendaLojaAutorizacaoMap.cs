/*
 * Maps the LjvCanalVendaLojaAutorizacao entity onto LX_LJV.LJV_CANAL_VENDA_LOJA_AUTORIZACAO, a row
 * that links a sales channel, an IdMelravia record and a store. EF Core calls Configure while
 * building the model. The key, indexes and foreign keys set here keep the database names given,
 * and each of the three relationships points back to a LjvCanalVendaLojaAutorizacaos collection on
 * its parent.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvCanalVendaLojaAutorizacaoMap : IEntityTypeConfiguration<LjvCanalVendaLojaAutorizacao>
{
    public void Configure(EntityTypeBuilder<LjvCanalVendaLojaAutorizacao> builder)
    {
        builder.HasKey(e => e.IdLjvCanalVendaLojaAutorizacao).HasName("XPK_LJV_CANAL_VENDA_LOJA_AUTORIZACAO");

        builder.ToTable("LJV_CANAL_VENDA_LOJA_AUTORIZACAO", "LX_LJV");

        // The pair (IdCanalVendaLoja, IdLoja) may appear only once per IdBeltaro and IdMelravia, so
        // a duplicate authorization fails at save time in the database.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdMelravia, e.IdCanalVendaLoja, e.IdLoja }, "AK_LX_LJV_LJV_CANAL_VENDA_LOJA_AUTORIZACAO").IsUnique();

        // Each foreign key column gets its own single-column index, named after its constraint, so
        // a lookup by one parent alone has an index even where that column is not first in the
        // unique index.
        builder.HasIndex(e => e.IdCanalVendaLoja, "IX_FK__FK_LJV_CANAL_VENDA_LO_103BA559");

        builder.HasIndex(e => e.IdMelravia, "IX_FK__FK_LJV_CANAL_VENDA_LO_1E8B3677");

        builder.HasIndex(e => e.IdLoja, "IX_FK__FK_LJV_CANAL_VENDA_LO_ED5D7BA3");

        builder.Property(e => e.IdLjvCanalVendaLojaAutorizacao).HasColumnName("ID_LJV_CANAL_VENDA_LOJA_AUTORIZACAO");
        builder.Property(e => e.IdCanalVendaLoja).HasColumnName("ID_CANAL_VENDA_LOJA");
        builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");

        // ClientSetNull means that deleting a tracked parent makes EF Core set this foreign key to
        // null on tracked authorizations instead of deleting them. No cascade is put on the
        // database constraint.
        builder.HasOne(d => d.IdCanalVendaLojaNavigation).WithMany(p => p.LjvCanalVendaLojaAutorizacaos)
            .HasForeignKey(d => d.IdCanalVendaLoja)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_CANAL_VENDA_LO_103BA559");

        builder.HasOne(d => d.IdMelraviaNavigation).WithMany(p => p.LjvCanalVendaLojaAutorizacaos)
            .HasForeignKey(d => d.IdMelravia)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_CANAL_VENDA_LO_1E8B3677");

        // No OnDelete is given here, so EF Core's convention picks the delete behavior from
        // whether IdLoja is required.
        builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.LjvCanalVendaLojaAutorizacaos)
            .HasForeignKey(d => d.IdLoja)
            .HasConstraintName("FK_LJV_CANAL_VENDA_LO_ED5D7BA3");
    }
}

/*
 * Maps the TbcRegiaoComercial entity onto LX_TBC.TBC_REGIAO_COMERCIAL for EF Core, setting its
 * key, lookup indexes, column names and types, and three foreign keys. One foreign key points back
 * into the same table. Each region can therefore name a superior region and list the regions that
 * name it, forming a tree. Constraint and index names are given explicitly so the model uses the
 * names the database already has.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TbcRegiaoComercialMap : IEntityTypeConfiguration<TbcRegiaoComercial>
{
    public void Configure(EntityTypeBuilder<TbcRegiaoComercial> builder)
    {
        builder.HasKey(e => e.IdRegiaoComercial).HasName("XPK_TBC_REGIAO_COMERCIAL");

        builder.ToTable("TBC_REGIAO_COMERCIAL", "LX_TBC");

        builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA");

        builder.HasIndex(e => e.IdPfjSupervisor, "IX_ID_PFJ_SUPERVISOR");

        builder.HasIndex(e => e.IdRegiaoSuperior, "IX_ID_REGIAO_SUPERIOR");

        // A region code must be unique within one IdBeltaro, not across the whole table, so two
        // IdBeltaro values may reuse the same code.
        builder.HasIndex(e => new { e.IdBeltaro, e.CodRegiaoComercial }, "XAK1_TBC_REGIAO_COMERCIAL").IsUnique();

        builder.Property(e => e.IdRegiaoComercial).HasColumnName("ID_REGIAO_COMERCIAL");
        // Fixed length and non-Unicode make this a NOT NULL char(6) column, so the database pads a
        // code such as "N1" with trailing spaces to six characters.
        builder.Property(e => e.CodRegiaoComercial)
            .IsRequired()
            .HasMaxLength(6)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("COD_REGIAO_COMERCIAL");
        builder.Property(e => e.DescRegiaoComercial)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_REGIAO_COMERCIAL");
        builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");
        builder.Property(e => e.IdBeltaro)
            .HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPfjSupervisor)
            .HasColumnName("ID_PFJ_SUPERVISOR");
        builder.Property(e => e.IdRegiaoSuperior)
            .HasColumnName("ID_REGIAO_SUPERIOR");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.NivelRegiao).HasColumnName("NIVEL_REGIAO");

        // ClientSetNull only nulls IdMelravia on tracked dependents in the context; rows not loaded
        // keep the reference and the database constraint decides the delete.
        builder.HasOne(d => d.IdMelraviaNavigation).WithMany(p => p.TbcRegiaoComercials)
            .HasForeignKey(d => d.IdMelravia)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TBC_REGIAO_COMERCI_8B5D1FD9");

        // No OnDelete is set here, so EF Core's default applies, and that default depends on
        // whether IdPfjSupervisor is nullable on the entity.
        builder.HasOne(d => d.IdPfjSupervisorNavigation).WithMany(p => p.TbcRegiaoComercials)
            .HasForeignKey(d => d.IdPfjSupervisor)
            .HasConstraintName("FK_TBC_REGIAO_COMERCI_37C9204B");

        // IdRegiaoSuperior refers to another row of this same table, and the parent's
        // InverseIdRegiaoSuperiorNavigation collects its child regions.
        builder.HasOne(d => d.IdRegiaoSuperiorNavigation).WithMany(p => p.InverseIdRegiaoSuperiorNavigation)
            .HasForeignKey(d => d.IdRegiaoSuperior)
            .HasConstraintName("FK_TBC_REGIAO_COMERCI_BB30DCD5");
    }
}

/*
 * Maps which stores, by IdLoja, take part in which program onto LX_CRM.CRM_FID_PROGRAMA_FILIAL,
 * with a surrogate IdProgramaFilial key, an index on each foreign key and a unique index over
 * IdBeltaro, program and store.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmFidProgramaFilialMap : IEntityTypeConfiguration<CrmFidProgramaFilial>
{
    public void Configure(EntityTypeBuilder<CrmFidProgramaFilial> builder)
    {
        builder.HasKey(e => e.IdProgramaFilial).HasName("XPK_CRM_FID_PROGRAMA_FILIAL");

        builder.ToTable("CRM_FID_PROGRAMA_FILIAL", "LX_CRM");

        // The unique index below leads with IdBeltaro, so it cannot serve lookups by program or by
        // store alone; these two indexes do.
        builder.HasIndex(e => e.IdFidPrograma, "IX_ID_FID_PROGRAMA");

        builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

        // Unique per IdBeltaro, program and store, so a store can join a program only once per
        // IdBeltaro value even though rows have their own surrogate key.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdFidPrograma, e.IdLoja }, "XAK1_CRM_FID_PROGRAMA_FILIAL").IsUnique();

        // IdProgramaFilial identifies a row by itself, and the key places no limit on how often a
        // program and store pair repeats.
        builder.Property(e => e.IdProgramaFilial).HasColumnName("ID_PROGRAMA_FILIAL");
        builder.Property(e => e.IdFidPrograma).HasColumnName("ID_FID_PROGRAMA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");

        // Both parent links use ClientSetNull, so deleting a program or a store does not cascade
        // to these rows in the database, and EF only clears the foreign key on tracked rows.
        builder.HasOne(d => d.IdFidProgramaNavigation).WithMany(p => p.CrmFidProgramaFilials)
            .HasForeignKey(d => d.IdFidPrograma)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_FID_PROGRAMA_F_CE26B5FF");

        builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.CrmFidProgramaFilials)
            .HasForeignKey(d => d.IdLoja)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_FID_PROGRAMA_F_66B6BE07");
    }
}

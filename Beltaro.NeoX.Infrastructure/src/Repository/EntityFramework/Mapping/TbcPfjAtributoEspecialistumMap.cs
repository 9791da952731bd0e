/*
 * Configures how EF Core stores TbcPfjAtributoEspecialistum in
 * LX_TBC.TBC_PFJ_ATRIBUTO_ESPECIALISTA. It sets a two-column key, a named index on IdPfj, and one
 * column per property, including ten numbered attribute columns. It also sets a many-to-one link
 * to the entity behind IdPfj.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;


namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class TbcPfjAtributoEspecialistumMap : IEntityTypeConfiguration<TbcPfjAtributoEspecialistum>
    {
        public void Configure(EntityTypeBuilder<TbcPfjAtributoEspecialistum> builder)
        {
            // The key is the pair (IdPfj, IdPfjChaveSk), so rows (5, 1) and (5, 2) can both exist
            // but a second (5, 1) violates it. Changing either part changes the row's identity,
            // which EF Core refuses on a tracked entity.
            builder.HasKey(e => new { e.IdPfj, e.IdPfjChaveSk })
                .HasName("XPK_TBC_PFJ_ATRIBUTO_ESPECIALISTA");

            builder.ToTable("TBC_PFJ_ATRIBUTO_ESPECIALISTA", "LX_TBC");

            builder.HasIndex(e => e.IdPfj, "IX_ID_PFJ");

            builder.Property(e => e.IdPfj).HasColumnName("ID_PFJ");

            builder.Property(e => e.IdPfjChaveSk).HasColumnName("ID_PFJ_CHAVE_SK");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdPfjAtributo01).HasColumnName("ID_PFJ_ATRIBUTO_01");

            builder.Property(e => e.IdPfjAtributo02).HasColumnName("ID_PFJ_ATRIBUTO_02");

            builder.Property(e => e.IdPfjAtributo03).HasColumnName("ID_PFJ_ATRIBUTO_03");

            builder.Property(e => e.IdPfjAtributo04).HasColumnName("ID_PFJ_ATRIBUTO_04");

            builder.Property(e => e.IdPfjAtributo05).HasColumnName("ID_PFJ_ATRIBUTO_05");

            builder.Property(e => e.IdPfjAtributo06).HasColumnName("ID_PFJ_ATRIBUTO_06");

            builder.Property(e => e.IdPfjAtributo07).HasColumnName("ID_PFJ_ATRIBUTO_07");

            builder.Property(e => e.IdPfjAtributo08).HasColumnName("ID_PFJ_ATRIBUTO_08");

            builder.Property(e => e.IdPfjAtributo09).HasColumnName("ID_PFJ_ATRIBUTO_09");

            builder.Property(e => e.IdPfjAtributo10).HasColumnName("ID_PFJ_ATRIBUTO_10");

            builder.Property(e => e.UidTabela).HasColumnName("UID_TABELA");

            // IdPfj is part of the key, so it cannot be null. That makes this link required, and
            // EF Core's default delete behavior for it is cascade.
            builder.HasOne(d => d.IdPfjNavigation)
                .WithMany(p => p.TbcPfjAtributoEspecialista)
                .HasForeignKey(d => d.IdPfj)
                .HasConstraintName("FK_TBC_PFJ_ATRIBUTO_E_60754BDA");
        }
    }
}

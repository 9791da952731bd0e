/*
 * Maps TbcPfjTelefone onto TBC_PFJ_TELEFONE in schema LX_TBC, with one row per phone number, each
 * linked to a TbcPfj row through ID_PFJ. The key is nonclustered so that the clustered index can
 * sit on ID_PFJ, and the DDD, DDI and TELEFONE columns take a space as their database default.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class TbcPfjTelefoneMap : IEntityTypeConfiguration<TbcPfjTelefone>
    {
        public void Configure(EntityTypeBuilder<TbcPfjTelefone> builder)
        {
            // Marking the key nonclustered leaves the table's single clustered index free for the
            // ID_PFJ index below.
            builder.HasKey(e => e.IdPfjTelefone)
                .IsClustered(false)
                .HasName("XPK_TBC_PFJ_TELEFONE");

            builder.ToTable("TBC_PFJ_TELEFONE", "LX_TBC");

            builder.HasIndex(e => e.IdPfj, "IX_ID_PFJ");

            // Clustering on ID_PFJ stores all of one person's phones side by side, so loading a
            // TbcPfj's TbcPfjTelefones reads adjacent rows. The index is not unique, so one person
            // can have many phones.
            builder.HasIndex(e => e.IdPfj, "IX_TBC_PFJ_TELEFONE_ID_PFJ")
                .IsClustered();

            builder.Property(e => e.IdPfjTelefone)
                .HasColumnName("ID_PFJ_TELEFONE");
            // char(5) pads values to five characters: "11" reads back as "11" followed by three
            // spaces, and an omitted value reads back as five spaces.
            builder.Property(e => e.Ddd)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasDefaultValueSql("(' ')")
                .IsFixedLength()
                .HasColumnName("DDD");
            builder.Property(e => e.Ddi)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasDefaultValueSql("(' ')")
                .IsFixedLength()
                .HasColumnName("DDI");
            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdPfj)
                .HasColumnName("ID_PFJ");
            builder.Property(e => e.Inativo)
                .HasColumnName("INATIVO");
            builder.Property(e => e.LxTipoTelefone)
                .HasColumnName("LX_TIPO_TELEFONE");
            builder.Property(e => e.ObsTelefone)
                .HasMaxLength(250)
                .IsUnicode(false)
                .HasColumnName("OBS_TELEFONE");
            builder.Property(e => e.Ramal)
                .HasMaxLength(6)
                .IsUnicode(false)
                .HasColumnName("RAMAL");
            // TELEFONE is NOT NULL. If the property is null on insert, EF leaves the column out
            // and the ' ' default fills it.
            builder.Property(e => e.Telefone)
                .IsRequired()
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasDefaultValueSql("(' ')")
                .HasColumnName("TELEFONE");

            // IdPfj points each phone at its owning TbcPfj, whose TbcPfjTelefones collection lists
            // the phones.
            builder.HasOne(d => d.IdPfjNavigation)
                .WithMany(p => p.TbcPfjTelefones)
                .HasForeignKey(d => d.IdPfj)
                .HasConstraintName("FK_TBC_PFJ_TELEFONE_61845453");
        }
    }
}

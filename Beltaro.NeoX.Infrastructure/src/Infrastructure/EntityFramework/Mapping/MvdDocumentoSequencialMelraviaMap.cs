/*
 * Maps the entity to table LX_MVD.MVD_DOCUMENTO_SEQUENCIAL_MELRAVIA, where each row links a
 * document sequence, an ID_MELRAVIA_SEQUENCIAL record and a branch. Configure names the primary
 * key, declares the indexes EF Core uses when it generates the schema, binds each property to its
 * column, and sets up three foreign-key navigations whose principals list these rows in
 * MvdDocumentoSequencialGpecons.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Mapping
{
    public class MvdDocumentoSequencialMelraviaMap : IEntityTypeConfiguration<MvdDocumentoSequencialMelravia>
    {
        public void Configure(EntityTypeBuilder<MvdDocumentoSequencialMelravia> builder)
        {
            // Without HasName, EF Core would name the key constraint PK_ followed by the table
            // name.
            builder.HasKey(e => e.IdDocumentoSequencialMelravia)
                .HasName("XPK_MVD_DOCUMENTO_SEQUENCIAL_MELRAVIA");

            builder.ToTable("MVD_DOCUMENTO_SEQUENCIAL_MELRAVIA", "LX_MVD");

            // IX_ID_MELRAVIA_SEQUENCIAL and XIE3 both index ID_MELRAVIA_SEQUENCIAL; removing either
            // from the model changes the generated schema.
            builder.HasIndex(e => e.IdMelraviaSequencial, "IX_ID_MELRAVIA_SEQUENCIAL")
                .HasFillFactor(90);

            // Only one row may exist for each combination of ID_BELTARO, document sequence, group
            // sequence and branch.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdDocumentoSequencial, e.IdMelraviaSequencial, e.IdFilialPfj }, "XAK1_MVD_DOCUMENTO_SEQUENCIAL_MELRAVIA")
                .IsUnique()
                .HasFillFactor(90);

            // Each single-column XIE index is filled to 90% when it is built, leaving space on
            // every page for later inserts in that column's order.
            builder.HasIndex(e => e.IdDocumentoSequencial, "XIE1_MVD_DOCUMENTO_SEQUENCIAL_MELRAVIA")
                .HasFillFactor(90);

            builder.HasIndex(e => e.IdBeltaro, "XIE2_MVD_DOCUMENTO_SEQUENCIAL_MELRAVIA")
                .HasFillFactor(90);

            builder.HasIndex(e => e.IdMelraviaSequencial, "XIE3_MVD_DOCUMENTO_SEQUENCIAL_MELRAVIA")
                .HasFillFactor(90);

            builder.HasIndex(e => e.IdFilialPfj, "XIE4_MVD_DOCUMENTO_SEQUENCIAL_MELRAVIA")
                .HasFillFactor(90);

            builder.Property(e => e.IdDocumentoSequencialMelravia)
                .HasColumnName("ID_DOCUMENTO_SEQUENCIAL_MELRAVIA");

            builder.Property(e => e.IdDocumentoSequencial).HasColumnName("ID_DOCUMENTO_SEQUENCIAL");

            builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");

            builder.Property(e => e.IdMelraviaSequencial).HasColumnName("ID_MELRAVIA_SEQUENCIAL");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.Inativo).HasColumnName("INATIVO");

            builder.Property(e => e.NumeroAtual).HasColumnName("NUMERO_ATUAL");

            // With ClientSetNull, deleting a tracked document sequence makes EF Core set
            // IdDocumentoSequencial to null on the rows it has loaded, and the database constraint
            // is created without a cascade.
            builder.HasOne(d => d.IdDocumentoSequencialNavigation)
                .WithMany(p => p.MvdDocumentoSequencialGpecons)
                .HasForeignKey(d => d.IdDocumentoSequencial)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_MVD_DOCUMENTO_SEQU_47C8A1A6");

            // With no OnDelete, this relation and the next one take EF Core's default behaviour.
            // That default is a cascade when the foreign key is required and ClientSetNull when it
            // is optional.
            builder.HasOne(d => d.IdFilialPfjNavigation)
                .WithMany(p => p.MvdDocumentoSequencialGpecons)
                .HasForeignKey(d => d.IdFilialPfj)
                .HasConstraintName("FK_MVD_DOCUMENTO_SEQU_498761CA");

            builder.HasOne(d => d.IdMelraviaSequencialNavigation)
                .WithMany(p => p.MvdDocumentoSequencialGpecons)
                .HasForeignKey(d => d.IdMelraviaSequencial)
                .HasConstraintName("FK_MVD_DOCUMENTO_SEQU_3468C5B4");            
        }
    }
}

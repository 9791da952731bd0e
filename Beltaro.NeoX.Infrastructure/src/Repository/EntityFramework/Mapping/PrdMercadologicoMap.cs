/*
 * Maps the PrdMercadologico entity onto the LX_PRD.PRD_MERCADOLOGICO table for EF Core, setting
 * its key, column names and types, indexes and eleven foreign-key relationships. Configure only
 * records model metadata on the builder. It takes effect when the context builds its model with
 * this configuration applied. Ten attribute slots and one group link each get their own index and
 * relationship.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdMercadologicoMap : IEntityTypeConfiguration<PrdMercadologico>
{
    public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<PrdMercadologico> builder)
    {
        builder.HasKey(e => e.IdPrdMercadologico).HasName("XPK_PRD_MERCADOLOGICO");

        builder.ToTable("PRD_MERCADOLOGICO", "LX_PRD");

        // These are non-unique indexes, one per foreign-key column, so a lookup or join by a
        // single attribute or by group can use an index while many rows share the same value.
        builder.HasIndex(e => e.IdAtributo01, "IX_ID_ATRIBUTO_01");

        builder.HasIndex(e => e.IdAtributo02, "IX_ID_ATRIBUTO_02");

        builder.HasIndex(e => e.IdAtributo03, "IX_ID_ATRIBUTO_03");

        builder.HasIndex(e => e.IdAtributo04, "IX_ID_ATRIBUTO_04");

        builder.HasIndex(e => e.IdAtributo05, "IX_ID_ATRIBUTO_05");

        builder.HasIndex(e => e.IdAtributo06, "IX_ID_ATRIBUTO_06");

        builder.HasIndex(e => e.IdAtributo07, "IX_ID_ATRIBUTO_07");

        builder.HasIndex(e => e.IdAtributo08, "IX_ID_ATRIBUTO_08");

        builder.HasIndex(e => e.IdAtributo09, "IX_ID_ATRIBUTO_09");

        builder.HasIndex(e => e.IdAtributo10, "IX_ID_ATRIBUTO_10");

        builder.HasIndex(e => e.IdPrdGrupoMercadologico, "IX_ID_PRD_GRUPO_MERCADOLOGICO");

        // A code is unique only within one IdBeltaro, so the same code may repeat under different
        // IdBeltaro values; a duplicate pair fails on save.
        builder.HasIndex(e => new { e.IdBeltaro, e.CodPrdMercadologico }, "XAK1_PRD_MERCADOLOGICO").IsUnique();

        builder.Property(e => e.IdPrdMercadologico).HasColumnName("ID_PRD_MERCADOLOGICO");
        // The code is stored as char(110) without Unicode, so SQL Server pads shorter values with
        // trailing spaces: a code of 'A1' reads back followed by 108 spaces, and the unique index
        // compares codes ignoring those spaces.
        builder.Property(e => e.CodPrdMercadologico)
            .IsRequired()
            .IsUnicode(false)
            .IsFixedLength()
            .HasMaxLength(110)
            .HasColumnName("COD_PRD_MERCADOLOGICO");
        // The database applies getdate() only when an insert leaves the column out, which EF does
        // when the property holds its CLR default. An explicitly set value wins, and nothing here
        // refreshes the column on update; datetime keeps about 3 ms precision.
        builder.Property(e => e.DataAtualizacao)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("DATA_ATUALIZACAO");
        // This column has the same insert-only default, taken from the database server's clock
        // rather than the application's.
        builder.Property(e => e.DataCadastro)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("DATA_CADASTRO");
        // Unlike the code, the description is variable-length, so no padding is added; IsRequired
        // makes the column NOT NULL.
        builder.Property(e => e.DescPrdMercadologico)
            .IsRequired()
            .IsUnicode(false)
            .HasMaxLength(250)
            .HasColumnName("DESC_PRD_MERCADOLOGICO");
        builder.Property(e => e.IdAtributo01).HasColumnName("ID_ATRIBUTO_01");
        builder.Property(e => e.IdAtributo02).HasColumnName("ID_ATRIBUTO_02");
        builder.Property(e => e.IdAtributo03).HasColumnName("ID_ATRIBUTO_03");
        builder.Property(e => e.IdAtributo04).HasColumnName("ID_ATRIBUTO_04");
        builder.Property(e => e.IdAtributo05).HasColumnName("ID_ATRIBUTO_05");
        builder.Property(e => e.IdAtributo06).HasColumnName("ID_ATRIBUTO_06");
        builder.Property(e => e.IdAtributo07).HasColumnName("ID_ATRIBUTO_07");
        builder.Property(e => e.IdAtributo08).HasColumnName("ID_ATRIBUTO_08");
        builder.Property(e => e.IdAtributo09).HasColumnName("ID_ATRIBUTO_09");
        builder.Property(e => e.IdAtributo10).HasColumnName("ID_ATRIBUTO_10");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPrdGrupoMercadologico).HasColumnName("ID_PRD_GRUPO_MERCADOLOGICO");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");

        // Only this relationship sets ClientSetNull explicitly. When a tracked attribute is
        // deleted, EF nulls IdAtributo01 on the dependents it has loaded, while the database
        // constraint does not cascade, so unloaded rows that still reference it make the delete
        // fail.
        builder.HasOne(d => d.TcsAtributo01).WithMany(p => p.PrdMercadologicoIdAtributos01)
            .HasForeignKey(d => d.IdAtributo01)
            .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_MERCADOLOGICO_8715A1D8");

        // This and the later attribute links leave delete behaviour to EF's convention, which
        // depends on whether the foreign-key property is nullable. Each navigation is paired with
        // its own collection on the attribute side, so the ten relationships stay distinct.
        builder.HasOne(d => d.TcsAtributo02).WithMany(p => p.PrdMercadologicoIdAtributos02)
            .HasForeignKey(d => d.IdAtributo02)
            .HasConstraintName("FK_PRD_MERCADOLOGICO_80F45BFF");

        builder.HasOne(d => d.TcsAtributo03).WithMany(p => p.PrdMercadologicoIdAtributos03)
            .HasForeignKey(d => d.IdAtributo03)
            .HasConstraintName("FK_PRD_MERCADOLOGICO_1EE6E26C");

        builder.HasOne(d => d.TcsAtributo04).WithMany(p => p.PrdMercadologicoIdAtributos04)
            .HasForeignKey(d => d.IdAtributo04)
            .HasConstraintName("FK_PRD_MERCADOLOGICO_BC1F0CCB");

        builder.HasOne(d => d.TcsAtributo05).WithMany(p => p.PrdMercadologicoIdAtributos05)
            .HasForeignKey(d => d.IdAtributo05)
            .HasConstraintName("FK_PRD_MERCADOLOGICO_ED8A3DF1");

        builder.HasOne(d => d.TcsAtributo06).WithMany(p => p.PrdMercadologicoIdAtributos06)
            .HasForeignKey(d => d.IdAtributo06)
            .HasConstraintName("FK_PRD_MERCADOLOGICO_042ACCEC");

        builder.HasOne(d => d.TcsAtributo07).WithMany(p => p.PrdMercadologicoIdAtributos07)
            .HasForeignKey(d => d.IdAtributo07)
            .HasConstraintName("FK_PRD_MERCADOLOGICO_AE4ABC78");

        builder.HasOne(d => d.TcsAtributo08).WithMany(p => p.PrdMercadologicoIdAtributos08)
            .HasForeignKey(d => d.IdAtributo08)
            .HasConstraintName("FK_PRD_MERCADOLOGICO_F2C28BC0");

        builder.HasOne(d => d.TcsAtributo09).WithMany(p => p.PrdMercadologicoIdAtributos09)
            .HasForeignKey(d => d.IdAtributo09)
            .HasConstraintName("FK_PRD_MERCADOLOGICO_9854A417");

        builder.HasOne(d => d.TcsAtributo10).WithMany(p => p.PrdMercadologicoIdAtributos10)
            .HasForeignKey(d => d.IdAtributo10)
            .HasConstraintName("FK_PRD_MERCADOLOGICO_E4B7141C");

        // Each row is linked to its group through IdPrdGrupoMercadologico, and the group reaches
        // its rows as PrdMercadologicos; delete behaviour here is also by convention.
        builder.HasOne(d => d.PrdGrupoMercadologico).WithMany(p => p.PrdMercadologicos)
            .HasForeignKey(d => d.IdPrdGrupoMercadologico)
            .HasConstraintName("FK_PRD_MERCADOLOGICO_84E55616");
    }
}

/*
 * Configures how EF Core maps LjvEvento onto the LX_LJV.LJV_EVENTO table, with named key, indexes
 * and foreign keys, explicit column names and types, and links to a network flag, a Melravia
 * record and a store. EF Core runs Configure while it builds the model, so every name here has to
 * match an object that already exists in the database.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Maps store events, each linked to a network flag, a Melravia record and a store.
/// </summary>
public class LjvEventoMap : IEntityTypeConfiguration<LjvEvento>
{
    public void Configure(EntityTypeBuilder<LjvEvento> builder)
    {
        builder.HasKey(e => e.IdEvento).HasName("PK_LX_LJV.LJV_EVENTO");

        builder.ToTable("LJV_EVENTO", "LX_LJV");

        // Fill factor 80 is a SQL Server setting that leaves about a fifth of each index page
        // free, and each of the three foreign keys gets its own index.
        builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE").HasFillFactor(80);

        builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA").HasFillFactor(80);

        builder.HasIndex(e => e.IdLojaEvento, "IX_ID_LOJA_EVENTO").HasFillFactor(80);

        builder.Property(e => e.IdEvento).HasColumnName("ID_EVENTO");
        // The date column type keeps only the calendar day, so any time of day set on DataFim or
        // DataInicio is lost when the row is saved.
        builder.Property(e => e.DataFim)
            .HasColumnType("date")
            .HasColumnName("DATA_FIM");
        builder.Property(e => e.DataInicio)
            .HasColumnType("date")
            .HasColumnName("DATA_INICIO");
        // Non-Unicode with a maximum length of 100 produces a varchar(100) column, and EF Core
        // does not check the length itself, so longer text fails in the database when the row is
        // saved.
        builder.Property(e => e.DescEvento)
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("DESC_EVENTO");
        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
        builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLojaEvento).HasColumnName("ID_LOJA_EVENTO");
        builder.Property(e => e.LxStatusEvento).HasColumnName("LX_STATUS_EVENTO");

        // With ClientSetNull, EF Core clears IdBandeiraRede only on events it is tracking when
        // their flag is deleted, and the database constraint takes no action, so untracked events
        // still referencing the flag make the delete fail.
        builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.LjvEventos)
            .HasForeignKey(d => d.IdBandeiraRede)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_EVENTO_C4B07EDF");

        builder.HasOne(d => d.IdMelraviaNavigation).WithMany(p => p.LjvEventos)
            .HasForeignKey(d => d.IdMelravia)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_EVENTO_A356D246");

        builder.HasOne(d => d.IdLojaEventoNavigation).WithMany(p => p.LjvEventos)
            .HasForeignKey(d => d.IdLojaEvento)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_EVENTO_3BF20D68");
    }
}

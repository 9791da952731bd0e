/*
 * Maps LjvVendedorHorario onto LJV_VENDEDOR_HORARIO in schema LX_LJV. Each row is tied through
 * IdVendedor to the record behind IdVendedorNavigation and is listed in that record's
 * LjvVendedorHorarios collection, and IdVendedor is indexed for this link.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvVendedorHorarioMap : IEntityTypeConfiguration<LjvVendedorHorario>
{
    public void Configure(EntityTypeBuilder<LjvVendedorHorario> builder)
    {
        builder.HasKey(e => e.IdVendedorHorario).HasName("XPK_LJV_VENDEDOR_HORARIO");

        builder.ToTable("LJV_VENDEDOR_HORARIO", "LX_LJV");

        builder.HasIndex(e => e.IdVendedor, "IX_ID_VENDEDOR");

        builder.Property(e => e.IdVendedorHorario).HasColumnName("ID_VENDEDOR_HORARIO");
        builder.Property(e => e.DiaTrabalho).HasColumnName("DIA_TRABALHO");
        // Both bounds use the datetime column type, so each value carries a full date as well as a
        // time of day.
        builder.Property(e => e.HoraFim)
            .HasColumnType("datetime")
            .HasColumnName("HORA_FIM");
        builder.Property(e => e.HoraInicio)
            .HasColumnType("datetime")
            .HasColumnName("HORA_INICIO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdVendedor).HasColumnName("ID_VENDEDOR");

        // Deleting the referenced record through EF nulls IdVendedor only on tracked rows; the
        // database constraint itself has no delete action.
        builder.HasOne(d => d.IdVendedorNavigation)
            .WithMany(p => p.LjvVendedorHorarios)
            .HasForeignKey(d => d.IdVendedor)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_VENDEDOR_HORAR_830F9344");
    }
}

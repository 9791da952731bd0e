/*
 * Maps the store-hours entity to table LJV_LOJA_HORARIO in schema LX_LJV for EF Core, with
 * explicit key, index, column and constraint names. Each row belongs to one store through IdLoja.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvLojaHorarioMap : IEntityTypeConfiguration<LjvLojaHorario>
{
    public void Configure(EntityTypeBuilder<LjvLojaHorario> builder)
    {
        builder.HasKey(e => e.IdLojaHorario).HasName("XPK_LJV_LOJA_HORARIO");

        builder.ToTable("LJV_LOJA_HORARIO", "LX_LJV");

        builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

        builder.Property(e => e.IdLojaHorario).HasColumnName("ID_LOJA_HORARIO");
        builder.Property(e => e.DiaFuncionamento).HasColumnName("DIA_FUNCIONAMENTO");
        // Both hour bounds use the datetime column type, so they also carry a date part, and
        // comparisons on them compare the whole value.
        builder.Property(e => e.HoraFim)
            .HasColumnType("datetime")
            .HasColumnName("HORA_FIM");
        builder.Property(e => e.HoraInicio)
            .HasColumnType("datetime")
            .HasColumnName("HORA_INICIO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");

        // As in the attribute mapping, ClientSetNull clears IdLoja only on tracked rows when a
        // store is deleted. The database itself applies no action.
        builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.LjvLojaHorarios)
            .HasForeignKey(d => d.IdLoja)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_LOJA_HORARIO_C062D10A");
    }
}

/*
 * Maps the saved-filter entity onto LX_TCS.TCS_FILTRO for EF Core. It gives each property its
 * column, sets the text types and lengths, and links each filter to a user through IdUsuario.
 * Three text properties are marked required and so become NOT NULL. The remaining text columns are
 * optional, each with its own length limit.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsFiltroMap : IEntityTypeConfiguration<TcsFiltro>
{
    public void Configure(EntityTypeBuilder<TcsFiltro> builder)
    {
        builder.HasKey(e => e.IdFiltro).HasName("XPK_TCS_FILTRO");

        builder.ToTable("TCS_FILTRO", "LX_TCS");

        // The IdUsuario index backs the user foreign key configured at the end of Configure.
        builder.HasIndex(e => e.IdUsuario, "IX_ID_USUARIO");

        builder.Property(e => e.IdFiltro).HasColumnName("ID_FILTRO");
        // No HasMaxLength is set here or on ComandoSerializado, so with IsUnicode(false) both map
        // to varchar(max) rather than a bounded column.
        builder.Property(e => e.ComandoFiltro)
            .IsRequired()
            .IsUnicode(false)
            .HasColumnName("COMANDO_FILTRO");
        builder.Property(e => e.ComandoSerializado)
            .IsRequired()
            .IsUnicode(false)
            .HasColumnName("COMANDO_SERIALIZADO");
        // The description is the only required text column with a length limit, varchar(60).
        builder.Property(e => e.DescFiltro)
            .IsRequired()
            .IsUnicode(false)
            .HasMaxLength(60)
            .HasColumnName("DESC_FILTRO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.IndicaUsoBeltaro).HasColumnName("INDICA_USO_BELTARO");
        builder.Property(e => e.LxTipoFiltro).HasColumnName("LX_TIPO_FILTRO");
        builder.Property(e => e.NomeEntidadeBm)
            .IsUnicode(false)
            .HasMaxLength(250)
            .HasColumnName("NOME_ENTIDADE_BM");
        builder.Property(e => e.ObsFiltro)
            .IsUnicode(false)
            .HasMaxLength(250)
            .HasColumnName("OBS_FILTRO");
        builder.Property(e => e.Parametros)
            .IsUnicode(false)
            .HasMaxLength(250)
            .HasColumnName("PARAMETROS");

        // No OnDelete is given, so EF Core picks the delete behavior by convention: Cascade if
        // IdUsuario is non-nullable, ClientSetNull if it is nullable.
        builder
            .HasOne(d => d.IdUsuarioNavigation)
            .WithMany(p => p.TcsFiltros)
            .HasForeignKey(d => d.IdUsuario)
            .HasConstraintName("FK_TCS_FILTRO_7B05B290");
    }
}

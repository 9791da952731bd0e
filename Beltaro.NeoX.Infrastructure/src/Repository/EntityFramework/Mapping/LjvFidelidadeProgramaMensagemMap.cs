/*
 * Maps LjvFidelidadeProgramaMensagem onto LJV_FIDELIDADE_PROGRAMA_MENSAGEM in LX_LJV. Each row
 * links to an LjvFidelidadePrograma through IdFidelidadePrograma and appears in that entity's
 * LjvFidelidadeProgramaMensagems collection.
 */
#nullable disable
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvFidelidadeProgramaMensagemMap : IEntityTypeConfiguration<Beltaro.NeoX.Entity.LjvFidelidadeProgramaMensagem>
{
    public void Configure(EntityTypeBuilder<Beltaro.NeoX.Entity.LjvFidelidadeProgramaMensagem> builder)
    {
        builder.HasKey(e => e.IdFidelidadeProgramaMensagem).HasName("XPK_LJV_FIDELIDADE_PROGRAMA_MENSAGEM");

        builder.ToTable("LJV_FIDELIDADE_PROGRAMA_MENSAGEM", "LX_LJV");

        // A non-unique index on the foreign key column speeds up fetching all rows for one
        // IdFidelidadePrograma.
        builder.HasIndex(e => e.IdFidelidadePrograma, "IX_ID_FIDELIDADE_PROGRAMA");

        // Unique on the three columns together: two rows with the same IdBeltaro, programme and
        // message type make the save fail.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdFidelidadePrograma, e.LxTipoMensagem }, "XAK1_LJV_FIDELIDADE_PROGRAMA_MENSAGEM").IsUnique();

        builder.Property(e => e.IdFidelidadeProgramaMensagem)
            .HasColumnName("ID_FIDELIDADE_PROGRAMA_MENSAGEM");
        builder.Property(e => e.IdFidelidadePrograma).HasColumnName("ID_FIDELIDADE_PROGRAMA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.LxTipoMensagem).HasColumnName("LX_TIPO_MENSAGEM");
        // Nullable annotations are off and there is no IsRequired, so Mensagem maps to a nullable
        // column of at most 150 non-Unicode characters.
        builder.Property(e => e.Mensagem)
            .HasMaxLength(150)
            .IsUnicode(false)
            .HasColumnName("MENSAGEM");

        // No OnDelete is set, so EF Core applies its default: cascade delete when the foreign key
        // property is non-nullable, and ClientSetNull when it is nullable.
        builder.HasOne(d => d.IdFidelidadeProgramaNavigation).WithMany(p => p.LjvFidelidadeProgramaMensagems)
            .HasForeignKey(d => d.IdFidelidadePrograma)
            .HasConstraintName("FK_LJV_FIDELIDADE_PRO_ACD38FF1");
    }
}

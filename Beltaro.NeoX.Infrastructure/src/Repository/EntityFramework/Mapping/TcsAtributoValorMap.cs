/*
 * Maps the attribute-value entity onto the LX_TCS.TCS_ATRIBUTO_VALOR table for Entity Framework
 * Core. It sets the column names, a nonclustered primary key, two lookup indexes and two
 * many-to-one links, one to an attribute and one to an attribute definition. EF Core calls
 * Configure while it builds the model, so every name here must match the database exactly.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsAtributoValorMap : IEntityTypeConfiguration<TcsAtributoValor>
{
    public void Configure(EntityTypeBuilder<TcsAtributoValor> builder)
    {
        // IsClustered(false) makes the primary key a nonclustered SQL Server index when EF Core
        // creates the schema.
        builder.HasKey(e => e.IdAtributoValor).HasName("XPK_TCS_ATRIBUTO_VALOR").IsClustered(false);

        builder.ToTable("TCS_ATRIBUTO_VALOR", "LX_TCS");

        builder.HasIndex(e => e.IdAtributo, "IX_ID_ATRIBUTO");

        builder.HasIndex(e => e.IdAtributoDefinicao, "IX_ID_ATRIBUTO_DEFINICAO");

        builder.Property(e => e.IdAtributoValor).HasColumnName("ID_ATRIBUTO_VALOR");
        builder.Property(e => e.IdAtributo).HasColumnName("ID_ATRIBUTO");
        builder.Property(e => e.IdAtributoDefinicao).HasColumnName("ID_ATRIBUTO_DEFINICAO");
        builder.Property(e => e.IdChave).HasColumnName("ID_CHAVE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.Inativa).HasColumnName("INATIVA");
        // With IsUnicode(false) and length 70, this maps to varchar(70), so each value holds at
        // most 70 single-byte characters.
        builder.Property(e => e.ValorAtributo)
            .IsUnicode(false)
            .HasMaxLength(70)
            .HasColumnName("VALOR_ATRIBUTO");

        builder
            .HasOne(d => d.IdAtributoNavigation)
            .WithMany(p => p.TcsAtributoValors)
            .HasForeignKey(d => d.IdAtributo)
            .HasConstraintName("FK_TCS_ATRIBUTO_VALOR_E82A4841");

        // ClientSetNull means that deleting a tracked definition makes EF Core null
        // IdAtributoDefinicao on loaded values, while the database constraint itself takes no
        // action.
        builder
            .HasOne(d => d.IdAtributoDefinicaoNavigation)
            .WithMany(p => p.TcsAtributoValors)
            .HasForeignKey(d => d.IdAtributoDefinicao)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TCS_ATRIBUTO_VALOR_836D17A0");
    }
}

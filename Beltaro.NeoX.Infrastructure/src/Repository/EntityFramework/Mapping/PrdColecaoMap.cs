/*
 * Maps PrdColecao to table PRD_COLECAO in schema LX_PRD as a one-to-one extension of a collection
 * attribute row, adding start and end dates and an inactive flag. The key column is also the
 * foreign key, so each collection shares the ID of the row it extends.
 */
#nullable disable
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Beltaro.NeoX.Domain.Abstraction.Enum;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdColecaoMap : IEntityTypeConfiguration<PrdColecao>
    {
        public void Configure(EntityTypeBuilder<PrdColecao> builder)
        {
            builder.HasKey(e => e.IdColecaoAtributo)
                .HasName("XPK_PRD_COLECAO");

            builder.ToTable("PRD_COLECAO", "LX_PRD");

            builder.HasIndex(e => e.IdColecaoAtributo, "IX_ID_COLECAO_ATRIBUTO");

            // With ValueGeneratedNever, the database supplies no ID, so it must be set before
            // insert, either directly or through the linked principal entity.
            builder.Property(e => e.IdColecaoAtributo)
                .ValueGeneratedNever()
                .HasColumnName("ID_COLECAO_ATRIBUTO");

            // Both dates are mapped to the datetime column type instead of the provider's default
            // type for date values.
            builder.Property(e => e.DataFim)
                .HasColumnType("datetime")
                .HasColumnName("DATA_FIM");

            builder.Property(e => e.DataInicio)
                .HasColumnType("datetime")
                .HasColumnName("DATA_INICIO");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.Inativo).HasColumnName("INATIVO");

            // HasForeignKey<PrdColecao> makes this entity the dependent of the one-to-one pair, so
            // its IdColecaoAtributo must match the key of an existing principal row.
            builder.HasOne(d => d.IdColecaoAtributoNavigation)
                .WithOne(p => p.PrdColecao)
                .HasForeignKey<PrdColecao>(d => d.IdColecaoAtributo)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_COLECAO_12845299");
        }
    }
}

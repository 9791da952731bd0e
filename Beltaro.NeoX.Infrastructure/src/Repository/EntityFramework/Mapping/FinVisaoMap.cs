/*
 * Configures how Entity Framework Core stores FinVisao rows in table FIN_VISAO of schema LX_FIN.
 * It names the primary key constraint and binds each property to its upper-case column.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinVisaoMap : IEntityTypeConfiguration<FinVisao>
{
    public void Configure(EntityTypeBuilder<FinVisao> builder)
    {
        builder.HasKey(e => e.IdFinVisao).HasName("PK_LX_FIN.FIN_VISAO");

        builder.ToTable("FIN_VISAO", "LX_FIN");

        builder.Property(e => e.IdFinVisao).HasColumnName("ID_FIN_VISAO");
        // The description is stored as non-Unicode text capped at 50 characters.
        builder.Property(e => e.DescVisao)
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasColumnName("DESC_VISAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
    }
}

/*
 * Maps PrdCoordenadoCartela onto LX_PRD.PRD_COORDENADO_CARTELA for EF Core, naming the key
 * constraint and each mapped column. It takes effect only once it is applied to a model builder.
 */
#nullable disable
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdCoordenadoCartelaMap : IEntityTypeConfiguration<PrdCoordenadoCartela>
    {
        public void Configure(EntityTypeBuilder<PrdCoordenadoCartela> builder)
        {
            builder.HasKey(e => e.IdPrdCartela)
            .HasName("XPK_PRD_COORDENADO_CARTELA");

            builder.ToTable("PRD_COORDENADO_CARTELA", "LX_PRD");

            builder.Property(e => e.IdPrdCartela)
            .HasColumnName("ID_PRD_CARTELA");

            // Required and non-Unicode, so on SQL Server this is a varchar(60) NOT NULL column,
            // and the database rejects a null description on save.
            builder.Property(e => e.DescPrdCartela)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_PRD_CARTELA");

            builder.Property(e => e.IdBeltaro)
            .HasColumnName("ID_BELTARO");

            builder.Property(e => e.Obs)
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("OBS");
        }
    }
}

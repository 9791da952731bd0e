/*
 * Maps the parent key entity onto LX_FIN.FIN_ARREDONDAR_CHAVE and declares no relationship of its
 * own, because FinArredondarChaveFilialMap configures the one-to-many link from the child side.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinArredondarChaveMap : IEntityTypeConfiguration<FinArredondarChave>
    {
        public void Configure(EntityTypeBuilder<FinArredondarChave> builder)
        {
            builder.HasKey(e => e.IdArredondarChave).HasName("PK__FIN_ARRE__52AA3FBFB1ADAC8B");

            builder.ToTable("FIN_ARREDONDAR_CHAVE", "LX_FIN");

            builder.Property(e => e.IdArredondarChave).HasColumnName("ID_ARREDONDAR_CHAVE");
            // IsUnicode(false) with HasMaxLength(50) gives a varchar(50) column, and IsRequired
            // makes it NOT NULL, so the database rejects a null Chave and a 51-character value
            // does not fit.
            builder.Property(e => e.Chave)
                .IsRequired()
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("CHAVE");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.Responsavel)
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("RESPONSAVEL");
            builder.Property(e => e.Usuario)
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("USUARIO");
        }
    }
}

/*
 * Maps the terminal-type lookup entity onto LX_FIN.FIN_CC_TIPO_TERMINAL, naming the key constraint
 * and columns for Entity Framework Core.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinCcTipoTerminalMap : IEntityTypeConfiguration<FinCcTipoTerminal>
    {
        public void Configure(EntityTypeBuilder<FinCcTipoTerminal> builder)
        {
            builder.HasKey(e => e.IdCcTipoTerminal).HasName("XPK_FIN_CC_TIPO_TERMINAL");

            builder.ToTable("FIN_CC_TIPO_TERMINAL", "LX_FIN");

            // EF never generates this id, so the caller must set it before the row is added.
            builder.Property(e => e.IdCcTipoTerminal)
                .ValueGeneratedNever()
                .HasColumnName("ID_CC_TIPO_TERMINAL");

            // Limited to two non-Unicode characters and required.
            builder.Property(e => e.CodCcTipoTerminal)
                .IsRequired()
                .HasMaxLength(2)
                .IsUnicode(false)
                .HasColumnName("COD_CC_TIPO_TERMINAL");

            builder.Property(e => e.DescCcTipoTerminal)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_CC_TIPO_TERMINAL");
        }
    }
}

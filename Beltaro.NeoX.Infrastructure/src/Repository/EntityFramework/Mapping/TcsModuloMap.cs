/*
 * Maps modules to LX_TCS.TCS_MODULO with their display columns (description, short name, icon,
 * colour, size and navigation order); menu entries point to a module through TcsModuloMenuMap.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class TcsModuloMap : IEntityTypeConfiguration<TcsModulo>
    {
        public void Configure(EntityTypeBuilder<TcsModulo> builder)
        {
            builder.HasKey(e => e.IdModulo)
                .HasName("XPK_TCS_MODULO");

            builder.ToTable("TCS_MODULO", "LX_TCS");

            // This unique index stops two modules from sharing the same DescModulo text.
            builder.HasIndex(e => e.DescModulo, "XAK1_TCS_MODULO")
                .IsUnique();

            builder.Property(e => e.IdModulo).HasColumnName("ID_MODULO");
            builder.Property(e => e.DescModulo)
                .IsRequired()
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("DESC_MODULO");
            // Unlike DescModulo and NomeCurto, the icon is not marked required, so it may be null.
            builder.Property(e => e.Icone)
                .HasMaxLength(40)
                .IsUnicode(false)
                .HasColumnName("ICONE");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdTcsAplicativo).HasColumnName("ID_TCS_APLICATIVO");
            builder.Property(e => e.Inativo).HasColumnName("INATIVO");
            builder.Property(e => e.LxCorFundo).HasColumnName("LX_COR_FUNDO");
            builder.Property(e => e.LxTamanhoApresentacao).HasColumnName("LX_TAMANHO_APRESENTACAO");
            builder.Property(e => e.NomeCurto)
                .IsRequired()
                .HasMaxLength(40)
                .IsUnicode(false)
                .HasColumnName("NOME_CURTO");
            // The database default is 1: when the property holds its CLR default, EF leaves it out
            // of the INSERT, so a new module with no order set is saved with ORDEM_NAVEGACAO 1.
            builder.Property(e => e.OrdemNavegacao)
                .HasDefaultValueSql("((1))")
                .HasColumnName("ORDEM_NAVEGACAO");
        }
    }
}

/*
 * Maps LjvTipoPgto onto LJV_TIPO_PGTO in schema LX_LJV, with its key column, a non-unique index on
 * DescTipoPgto, and column names for its flags and abbreviations.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvTipoPgtoMap : IEntityTypeConfiguration<LjvTipoPgto>
{
    public void Configure(EntityTypeBuilder<LjvTipoPgto> builder)
    {
        builder.HasKey(e => e.LxIdTipoPgto).HasName("XPK_LJV_TIPO_PGTO");

        builder.ToTable("LJV_TIPO_PGTO", "LX_LJV");

        builder.HasIndex(e => e.DescTipoPgto, "XIE_1_LJV_TIPO_PGTO");

        builder.Property(e => e.LxIdTipoPgto).HasColumnName("LX_ID_TIPO_PGTO");
        builder.Property(e => e.DescTipoPgto)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_TIPO_PGTO");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.PermiteDevolucao).HasColumnName("PERMITE_DEVOLUCAO");
        builder.Property(e => e.PossuiTef).HasColumnName("POSSUI_TEF");
        // SiglaTipoPgto is the only required string and holds at most 2 non-Unicode characters, so
        // a 3-character value does not fit the column.
        builder.Property(e => e.SiglaTipoPgto)
            .IsRequired()
            .HasMaxLength(2)
            .IsUnicode(false)
            .HasColumnName("SIGLA_TIPO_PGTO");
        builder.Property(e => e.TipoAVista).HasColumnName("TIPO_A_VISTA");
        // SiglaDePara gets only a column name and no length or Unicode limit, so its column type
        // follows the provider's default for the property's CLR type.
        builder.Property(e => e.SiglaDePara)
            .HasColumnName("SIGLA_DEPARA");
    }
}

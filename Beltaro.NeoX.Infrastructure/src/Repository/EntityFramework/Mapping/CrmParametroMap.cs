/*
 * Maps CrmParametro to LX_CRM.CRM_PARAMETRO, where each row holds a code, a description and a
 * value, all required non-Unicode strings.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmParametroMap : IEntityTypeConfiguration<CrmParametro>
{
    public void Configure(EntityTypeBuilder<CrmParametro> builder)
    {
        // IdParametro is the key that CrmParametroRedeValor rows point to through their own
        // ID_PARAMETRO column.
        builder.HasKey(e => e.IdParametro).HasName("XPK_CRM_PARAMETRO");

        builder.ToTable("CRM_PARAMETRO", "LX_CRM");

        // The unique index allows each code only once per ID_BELTARO value, so inserting a
        // duplicate code for the same value fails in the database.
        builder.HasIndex(e => new { e.IdBeltaro, e.CodParametro }, "XAK1_CRM_PARAMETRO").IsUnique();

        builder.Property(e => e.IdParametro).HasColumnName("ID_PARAMETRO");
        // The lengths set here (80, 500 and 300) become varchar sizes, so SQL Server rejects
        // longer values on save instead of storing them.
        builder.Property(e => e.CodParametro)
            .IsRequired()
            .HasMaxLength(80)
            .IsUnicode(false)
            .HasColumnName("COD_PARAMETRO");
        builder.Property(e => e.DescParametro)
            .IsRequired()
            .HasMaxLength(500)
            .IsUnicode(false)
            .HasColumnName("DESC_PARAMETRO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // The 300-character limit matches VALOR_PARAMETRO_REDE in CrmParametroRedeValor.
        builder.Property(e => e.ValorParametro)
            .IsRequired()
            .HasMaxLength(300)
            .IsUnicode(false)
            .HasColumnName("VALOR_PARAMETRO");
    }
}

/*
 * Maps LnfNotaFiscalAutXmlFilial, a link table in schema LX_LNF that pairs IdFilialPfj with
 * IdLnfNotaFiscalAutXml. There is an index on each side plus a unique index on the pair, and both
 * relations use ClientSetNull.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfNotaFiscalAutXmlFilialMap : IEntityTypeConfiguration<LnfNotaFiscalAutXmlFilial>
{
    public void Configure(EntityTypeBuilder<LnfNotaFiscalAutXmlFilial> builder)
    {
        builder.HasKey(e => e.IdLnfNotaFiscalAutXmlFilial).HasName("XPK_LNF_NOTA_FISCAL_AUT_XML_FILIAL");

        builder.ToTable("LNF_NOTA_FISCAL_AUT_XML_FILIAL", "LX_LNF");

        // A fill factor of 80 leaves about 20% free space in each leaf page, which reduces page
        // splits as new rows are inserted.
        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ").HasFillFactor(80);

        builder.HasIndex(e => e.IdLnfNotaFiscalAutXml, "IX_ID_LNF_NOTA_FISCAL_AUT_XML").HasFillFactor(80);

        // The index is unique on the pair, so a given IdFilialPfj and IdLnfNotaFiscalAutXml
        // combination can appear only once, and inserting a duplicate fails with a unique-key
        // violation on save.
        builder.HasIndex(e => new { e.IdFilialPfj, e.IdLnfNotaFiscalAutXml }, "XAK1_LNF_NOTA_FISCAL_AUT_XML_FILIAL").IsUnique().HasFillFactor(80);

        builder.Property(e => e.IdLnfNotaFiscalAutXmlFilial).HasColumnName("ID_LNF_NOTA_FISCAL_AUT_XML_FILIAL");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        // IdBeltaro is a plain column here, with no index or relationship.
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLnfNotaFiscalAutXml).HasColumnName("ID_LNF_NOTA_FISCAL_AUT_XML");

        builder.HasOne(d => d.IdFilialPfjNavigation).WithMany(p => p.LnfNotaFiscalAutXmlFilials)
            .HasForeignKey(d => d.IdFilialPfj)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_AU_D53AD28D");

        builder.HasOne(d => d.IdLnfNotaFiscalAutXmlNavigation).WithMany(p => p.LnfNotaFiscalAutXmlFilials)
            .HasForeignKey(d => d.IdLnfNotaFiscalAutXml)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_AU_D0041E28");
    }
}

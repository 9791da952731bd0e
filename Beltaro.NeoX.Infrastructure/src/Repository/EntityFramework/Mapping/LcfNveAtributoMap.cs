/*
 * Maps LcfNveAtributo onto LX_LCF.LCF_NVE_ATRIBUTO and gives explicit names to its key, indexes,
 * columns and constraint so the model matches the database. Each row hangs off one
 * IdClassifFiscal, whose entity lists these rows as LcfNveAtributos.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LcfNveAtributoMap : IEntityTypeConfiguration<LcfNveAtributo>
{
    public void Configure(EntityTypeBuilder<LcfNveAtributo> builder)
    {
        builder.HasKey(e => e.IdNveAtributo).HasName("XPK_LCF_NVE_ATRIBUTO");

        builder.ToTable("LCF_NVE_ATRIBUTO", "LX_LCF");

        builder.HasIndex(e => e.IdClassifFiscal, "IX_ID_CLASSIF_FISCAL");

        builder.HasIndex(e => new { e.IdClassifFiscal, e.SiglaNveAtributo }, "XAK1_LCF_NVE_ATRIBUTO");

        // Column order matters here: IdClassifFiscal comes first and OrdemNveAtributo second, so
        // this index can serve a read of one IdClassifFiscal's rows in OrdemNveAtributo order.
        builder.HasIndex(e => new { e.IdClassifFiscal, e.OrdemNveAtributo, e.SiglaNveAtributo }, "XIE1_LCF_NVE_ATRIBUTO");

        builder.Property(e => e.IdNveAtributo).HasColumnName("ID_NVE_ATRIBUTO");
        builder.Property(e => e.DescNveAtributo)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_NVE_ATRIBUTO");
        builder.Property(e => e.IdClassifFiscal).HasColumnName("ID_CLASSIF_FISCAL");
        builder.Property(e => e.OrdemNveAtributo).HasColumnName("ORDEM_NVE_ATRIBUTO");
        // Required, non-Unicode, at most 3 characters. EF Core uses the limit only to shape the
        // column type and does not check it before saving.
        builder.Property(e => e.SiglaNveAtributo)
            .IsRequired()
            .HasMaxLength(3)
            .IsUnicode(false)
            .HasColumnName("SIGLA_NVE_ATRIBUTO");

        // With ClientSetNull, deleting the principal makes EF Core null IdClassifFiscal only on
        // dependents it is tracking. The database constraint itself does no cascade.
        builder.HasOne(d => d.IdClassifFiscalNavigation).WithMany(p => p.LcfNveAtributos)
            .HasForeignKey(d => d.IdClassifFiscal)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LCF_NVE_ATRIBUTO_CF3C18DB");
    }
}

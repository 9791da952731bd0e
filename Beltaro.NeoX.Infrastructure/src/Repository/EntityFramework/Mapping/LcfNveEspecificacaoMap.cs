/*
 * Maps LcfNveEspecificacao onto LX_LCF.LCF_NVE_ESPECIFICACAO with explicit key, index, column and
 * constraint names. Each row belongs to one LcfNveAtributo through IdNveAtributo, so the chain
 * runs from IdClassifFiscal to LcfNveAtributo to these rows.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LcfNveEspecificacaoMap : IEntityTypeConfiguration<LcfNveEspecificacao>
{
    public void Configure(EntityTypeBuilder<LcfNveEspecificacao> builder)
    {
        builder.HasKey(e => e.IdNveEspecificacao).HasName("XPK_LCF_NVE_ESPECIFICACAO");

        builder.ToTable("LCF_NVE_ESPECIFICACAO", "LX_LCF");

        builder.HasIndex(e => e.IdNveAtributo, "IX_ID_NVE_ATRIBUTO");

        builder.HasIndex(e => new { e.IdNveAtributo, e.CodNveEspecificacao }, "XAK1_LCF_NVE_ESPECIFICACAO");

        builder.Property(e => e.IdNveEspecificacao).HasColumnName("ID_NVE_ESPECIFICACAO");
        // Required, non-Unicode, at most 6 characters. EF Core uses the limit for the column type
        // and does not check it before saving.
        builder.Property(e => e.CodNveEspecificacao)
            .IsRequired()
            .HasMaxLength(6)
            .IsUnicode(false)
            .HasColumnName("COD_NVE_ESPECIFICACAO");
        builder.Property(e => e.DescNveEspecificacao)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_NVE_ESPECIFICACAO");
        builder.Property(e => e.IdNveAtributo).HasColumnName("ID_NVE_ATRIBUTO");

        // Same ClientSetNull rule as the LcfNveAtributo link: EF Core nulls IdNveAtributo on
        // tracked rows, and the database does not cascade.
        builder.HasOne(d => d.IdNveAtributoNavigation).WithMany(p => p.LcfNveEspecificacaos)
            .HasForeignKey(d => d.IdNveAtributo)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LCF_NVE_ESPECIFICA_8B13444F");
    }
}

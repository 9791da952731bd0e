/*
 * Maps PrdStatus onto LX_PRD.PRD_STATUS with a named primary key and no relationships.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdStatusMap : IEntityTypeConfiguration<PrdStatus>
{
    public void Configure(EntityTypeBuilder<PrdStatus> builder)
    {
        builder.HasKey(e => e.IdStatus)
            .HasName("XPK_PRD_STATUS");

        builder.ToTable("PRD_STATUS", "LX_PRD");

        builder.Property(e => e.IdStatus).HasColumnName("ID_STATUS");
        // IsUnicode(false) with a maximum length gives a varchar column. This one is varchar(60)
        // and required, and CodStatusErpBeltaro below is varchar(2).
        builder.Property(e => e.DescStatus).IsRequired().HasMaxLength(60).IsUnicode(false).HasColumnName("DESC_STATUS");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.LxStatus).HasColumnName("LX_STATUS");
        builder.Property(e => e.CodStatusErpBeltaro).HasMaxLength(2).IsUnicode(false).HasColumnName("COD_STATUS_ERP_BELTARO");
    }
}

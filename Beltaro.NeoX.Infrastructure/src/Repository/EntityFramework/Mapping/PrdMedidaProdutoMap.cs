/*
 * Maps PrdMedidaProduto to LX_PRD.PRD_MEDIDA_PRODUTO with a named primary key and three columns,
 * and declares no indexes or relationships.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdMedidaProdutoMap : IEntityTypeConfiguration<PrdMedidaProduto>
    {
        public void Configure(EntityTypeBuilder<PrdMedidaProduto> builder)
        {
            builder.HasKey(e => e.IdMedidaProduto)
                .HasName("XPK_PRD_MEDIDA_PRODUTO");

            builder.ToTable("PRD_MEDIDA_PRODUTO", "LX_PRD");

            builder.Property(e => e.IdMedidaProduto).HasColumnName("ID_MEDIDA_PRODUTO");

            // The description is required and stored as non-Unicode text of at most 60 characters,
            // which is varchar(60) NOT NULL on SQL Server.
            builder.Property(e => e.DescMedidaProduto)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_MEDIDA_PRODUTO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        }
    }
}

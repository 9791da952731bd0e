/*
 * Maps LjvRegraFiscal to LJV_REGRA_FISCAL in schema LX_LJV with a named primary key on
 * IdRegraFiscal. The impost and SKU maps link through a column of the same name, and they declare
 * those relationships only from their side.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    /// <summary>
    /// 
    /// Product                  NeoX
    /// NomeTabela               LJV_REGRA_FISCAL
    /// NomeEntidade             LJVREGRAFISCAL
    /// Schema                   LX_LJV
    /// 
    /// </summary>
    public class LjvRegraFiscalMap : IEntityTypeConfiguration<LjvRegraFiscal>
    {
		public void Configure(EntityTypeBuilder<LjvRegraFiscal> builder)
        {
		    builder.HasKey(e => e.IdRegraFiscal).HasName("XPK_LJV_REGRA_FISCAL");

            builder.ToTable("LJV_REGRA_FISCAL", "LX_LJV");

            builder.Property(e => e.IdRegraFiscal).HasColumnName("ID_REGRA_FISCAL");
            // The hash is not marked required, so it may be null; when set, it is a non-Unicode
            // string of up to 100 characters.
            builder.Property(e => e.HashRegraFiscal).HasMaxLength(100).IsUnicode(false).HasColumnName("HASH_REGRA_FISCAL");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.Inativo).HasColumnName("INATIVO");
         }
    }
}

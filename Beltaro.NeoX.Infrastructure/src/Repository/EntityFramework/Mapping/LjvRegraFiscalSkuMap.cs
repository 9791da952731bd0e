/*
 * Maps LjvRegraFiscalSku to LJV_REGRA_FISCAL_SKU in schema LX_LJV, linking each row through five
 * foreign keys: IdSku, IdLoja, IdCfop, IdRegraFiscal and IdRegraFiscalEmbutido. Each foreign-key
 * column gets its own named index, and the activation and deactivation dates are stored as
 * datetime.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    /// <summary>
    /// 
    /// Product                  NeoX
    /// NomeTabela               LJV_REGRA_FISCAL_SKU
    /// NomeEntidade             LJVREGRAFISCALSKU
    /// Schema                   LX_LJV
    /// 
    /// </summary>
    public class LjvRegraFiscalSkuMap : IEntityTypeConfiguration<LjvRegraFiscalSku>
    {
		public void Configure(EntityTypeBuilder<LjvRegraFiscalSku> builder)
        {
		    builder.HasKey(e => e.IdRegraFiscalSku).HasName("XPK_LJV_REGRA_FISCAL_SKU");

            builder.ToTable("LJV_REGRA_FISCAL_SKU", "LX_LJV");
            // There is one single-column index per foreign key, so a lookup by any one of them,
            // such as all rows for an IdSku, need not scan the whole table.
            builder.HasIndex(e => e.IdCfop, "IX_ID_CFOP");

            builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

            builder.HasIndex(e => e.IdRegraFiscal, "IX_ID_REGRA_FISCAL");

            builder.HasIndex(e => e.IdRegraFiscalEmbutido, "IX_ID_REGRA_FISCAL_EMBUTIDO");

            builder.HasIndex(e => e.IdSku, "IX_ID_SKU");

            builder.Property(e => e.IdRegraFiscalSku).HasColumnName("ID_REGRA_FISCAL_SKU");
            // datetime is set explicitly for both the activation and deactivation dates instead of
            // the provider's default date type.
            builder.Property(e => e.DataAtivacao).HasColumnType("datetime").HasColumnName("DATA_ATIVACAO");
            builder.Property(e => e.DataDesativacao).HasColumnType("datetime").HasColumnName("DATA_DESATIVACAO");
            builder.Property(e => e.IdCfop).HasColumnName("ID_CFOP");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
            builder.Property(e => e.IdRegraFiscal).HasColumnName("ID_REGRA_FISCAL");
            builder.Property(e => e.IdRegraFiscalEmbutido).HasColumnName("ID_REGRA_FISCAL_EMBUTIDO");
            builder.Property(e => e.IdSku).HasColumnName("ID_SKU");

            builder.HasOne(d => d.IdCfopNavigation).WithMany(p => p.LjvRegraFiscalSkus).HasForeignKey(d => d.IdCfop).HasConstraintName("FK_LJV_REGRA_FISCAL_S_3CF5AE70");

            // IdLoja, IdRegraFiscal and IdSku use ClientSetNull: deleting a tracked parent sets
            // these keys to null in tracked rows, while the database constraint is not given a
            // cascade.
            builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.LjvRegraFiscalSkus).HasForeignKey(d => d.IdLoja).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_LJV_REGRA_FISCAL_S_327411A9");

            builder.HasOne(d => d.IdRegraFiscalNavigation).WithMany(p => p.LjvRegraFiscalSkus).HasForeignKey(d => d.IdRegraFiscal).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_LJV_REGRA_FISCAL_S_629460B0");

            // Like IdCfop, this relationship has no OnDelete, so EF chooses cascade or client
            // set-null based on whether the foreign key is nullable.
            builder.HasOne(d => d.IdRegraFiscalEmbutidoNavigation).WithMany(p => p.LjvRegraFiscalSkus).HasForeignKey(d => d.IdRegraFiscalEmbutido).HasConstraintName("FK_LJV_REGRA_FISCAL_S_F5F8684B");

            builder.HasOne(d => d.IdSkuNavigation).WithMany(p => p.LjvRegraFiscalSkus).HasForeignKey(d => d.IdSku).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_LJV_REGRA_FISCAL_S_BB47E835");
         }
    }
}

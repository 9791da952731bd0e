/*
 * Maps LjvRegraFiscalImposto to LJV_REGRA_FISCAL_IMPOSTO in schema LX_LJV and links each row to
 * two parents through IdCadRegraFiscal and IdRegraFiscal. Each of these foreign-key columns gets
 * its own named index, and each relationship carries an explicit constraint name.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    /// <summary>
    /// Tabela com a configuração dos impostos da REGRA_FISCAL
    /// Product                  NeoX
    /// NomeTabela               LJV_REGRA_FISCAL_IMPOSTO
    /// NomeEntidade             LJVREGRAFISCALIMPOSTO
    /// Schema                   LX_LJV
    /// 
    /// </summary>
    public class LjvRegraFiscalImpostoMap : IEntityTypeConfiguration<LjvRegraFiscalImposto>
    {
		public void Configure(EntityTypeBuilder<LjvRegraFiscalImposto> builder)
        {
		    builder.HasKey(e => e.IdRegraFiscalImposto).HasName("XPK_LJV_REGRA_FISCAL_IMPOSTO");

            builder.ToTable("LJV_REGRA_FISCAL_IMPOSTO", "LX_LJV");
            builder.HasIndex(e => e.IdCadRegraFiscal, "IX_ID_CAD_REGRA_FISCAL");

            builder.HasIndex(e => e.IdRegraFiscal, "IX_ID_REGRA_FISCAL");

            builder.Property(e => e.IdRegraFiscalImposto).HasColumnName("ID_REGRA_FISCAL_IMPOSTO");
            builder.Property(e => e.IdCadRegraFiscal).HasColumnName("ID_CAD_REGRA_FISCAL");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdRegraFiscal).HasColumnName("ID_REGRA_FISCAL");

            // With ClientSetNull, deleting the parent while its rows are tracked makes EF set
            // IdCadRegraFiscal to null in memory instead of deleting those rows.
            builder.HasOne(d => d.IdCadRegraFiscalNavigation).WithMany(p => p.LjvRegraFiscalImpostos).HasForeignKey(d => d.IdCadRegraFiscal).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_LJV_REGRA_FISCAL_I_823C82C1");

            // No OnDelete is given here, so EF's convention decides: cascade if IdRegraFiscal is
            // non-nullable, client set-null if it is nullable.
            builder.HasOne(d => d.IdRegraFiscalNavigation).WithMany(p => p.LjvRegraFiscalImpostos).HasForeignKey(d => d.IdRegraFiscal).HasConstraintName("FK_LJV_REGRA_FISCAL_I_E5D7A0D2");
         }
    }
}

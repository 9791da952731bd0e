/*
 * Configures how EF Core stores LjvRegraFiscalEmbutido: the LJV_REGRA_FISCAL_EMBUTIDO table in
 * schema LX_LJV, a named primary key, explicit column names, and fixed SQL types or lengths for
 * the rates, the date and the text fields.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    /// <summary>
    /// 
    /// Product                  NeoX
    /// NomeTabela               LJV_REGRA_FISCAL_EMBUTIDO
    /// NomeEntidade             LJVREGRAFISCALEMBUTIDO
    /// Schema                   LX_LJV
    /// 
    /// </summary>
    public class LjvRegraFiscalEmbutidoMap : IEntityTypeConfiguration<LjvRegraFiscalEmbutido>
    {
		public void Configure(EntityTypeBuilder<LjvRegraFiscalEmbutido> builder)
        {
		    builder.HasKey(e => e.IdRegraFiscalEmbutido).HasName("XPK_LJV_REGRA_FISCAL_EMBUTIDO");

            builder.ToTable("LJV_REGRA_FISCAL_EMBUTIDO", "LX_LJV");

            builder.Property(e => e.IdRegraFiscalEmbutido).HasColumnName("ID_REGRA_FISCAL_EMBUTIDO");
            // numeric(10, 2) holds ten digits with two after the point, so the largest rate it can
            // store is 99999999.99. The federal and municipal rates use the same type.
            builder.Property(e => e.AliquotaEstadual).HasColumnType("numeric(10, 2)").HasColumnName("ALIQUOTA_ESTADUAL");
            builder.Property(e => e.AliquotaFederal).HasColumnType("numeric(10, 2)").HasColumnName("ALIQUOTA_FEDERAL");
            builder.Property(e => e.AliquotaMunicipal).HasColumnType("numeric(10, 2)").HasColumnName("ALIQUOTA_MUNICIPAL");
            // Required, non-Unicode and at most 10 characters; FONTE below follows the same
            // pattern with a limit of 40.
            builder.Property(e => e.ChaveIbpt).IsRequired().HasMaxLength(10).IsUnicode(false).HasColumnName("CHAVE_IBPT");
            builder.Property(e => e.DataInicioVigencia).HasColumnType("datetime").HasColumnName("DATA_INICIO_VIGENCIA");
            builder.Property(e => e.Fonte).IsRequired().HasMaxLength(40).IsUnicode(false).HasColumnName("FONTE");
         }
    }
}

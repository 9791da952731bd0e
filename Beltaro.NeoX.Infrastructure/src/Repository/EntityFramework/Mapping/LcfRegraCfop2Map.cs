/*
 * Maps a rule table for choosing a CFOP code as a keyless entity. The table is read through
 * queries only. Its columns link country, operation, purpose, tax regimes and fiscal indicators
 * for the branch and the other party to three CFOP ids: intrastate, interstate and foreign. The
 * rules carry a validity window and a score.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
  public class LcfRegraCfop2Map : IEntityTypeConfiguration<LcfRegraCfop2>
  {
    public void Configure(EntityTypeBuilder<LcfRegraCfop2> builder)
    {
			// The entity has no key, so EF does not track what it returns. It can be queried, but
			// SaveChanges cannot insert, update or delete it.
			builder.ToTable("LCF_REGRA_CFOP_2", "LX_LCF");

			// The explicit datetime type makes EF use the SQL datetime column type instead of its
			// own default date type. The same holds for the start of validity below.
			builder.Property(e => e.DataFinalVigencia)
							.HasColumnType("datetime")
							.HasColumnName("DATA_FINAL_VIGENCIA");

			builder.Property(e => e.DataInicioVigencia)
							.HasColumnType("datetime")
							.HasColumnName("DATA_INICIO_VIGENCIA");

			builder.Property(e => e.IdCfopUfExterior).HasColumnName("ID_CFOP_UF_EXTERIOR");

			builder.Property(e => e.IdCfopUfInterestadual).HasColumnName("ID_CFOP_UF_INTERESTADUAL");

			builder.Property(e => e.IdCfopUfInterno).HasColumnName("ID_CFOP_UF_INTERNO");

			builder.Property(e => e.IdFinalidade).HasColumnName("ID_FINALIDADE");

			builder.Property(e => e.IdFinalidadeItemFiscal).HasColumnName("ID_FINALIDADE_ITEM_FISCAL");

			builder.Property(e => e.IdIndicadorFiscalFilial).HasColumnName("ID_INDICADOR_FISCAL_FILIAL");

			builder.Property(e => e.IdIndicadorFiscalPfj).HasColumnName("ID_INDICADOR_FISCAL_PFJ");

			builder.Property(e => e.IdOperacao).HasColumnName("ID_OPERACAO");

			builder.Property(e => e.IdPais).HasColumnName("ID_PAIS");

			builder.Property(e => e.IdRegimeTributarioFilial).HasColumnName("ID_REGIME_TRIBUTARIO_FILIAL");

			builder.Property(e => e.IdRegimeTributarioPfj).HasColumnName("ID_REGIME_TRIBUTARIO_PFJ");

			// Although this holds a rule id, it is an ordinary column here and not a key. Two rows
			// with the same id come back as two separate instances.
			builder.Property(e => e.IdRegraCfop).HasColumnName("ID_REGRA_CFOP");

			builder.Property(e => e.Inativo).HasColumnName("INATIVO");

			builder.Property(e => e.Pontuacao).HasColumnName("PONTUACAO");

      builder.HasNoKey();
    }
  }
}

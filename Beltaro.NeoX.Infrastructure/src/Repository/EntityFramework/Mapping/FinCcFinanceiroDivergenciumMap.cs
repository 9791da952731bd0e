/*
 * Maps the divergence entity onto table LX_FIN.FIN_CC_FINANCEIRO_DIVERGENCIA for EF Core:
 * Configure names its key, indexes and columns, sets two varchar(20) value columns and one store
 * default, and ties each row to one FinCcFinanceiro through IdCcFinanceiro.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
	public class FinCcFinanceiroDivergenciumMap : IEntityTypeConfiguration<Entity.FinCcFinanceiroDivergencium>
	{
		public void Configure(EntityTypeBuilder<Entity.FinCcFinanceiroDivergencium> builder)
		{
			builder.HasKey(e => e.IdCcFinanceiroDivergencia)
					.HasName("PK_LX_FIN.FIN_CC_FINANCEIRO_DIVERGENCIA");

			builder.ToTable("FIN_CC_FINANCEIRO_DIVERGENCIA", "LX_FIN");

			// Fill factor 80 tells SQL Server to leave about 20% of each leaf page free when the
			// index is built; it matters only where the schema is created from this model.
			builder.HasIndex(e => e.IdCcFinanceiro, "IX_ID_CC_FINANCEIRO")
					.HasFillFactor(80);

			builder.HasIndex(e => e.IdCcUsuarioMov, "IX_ID_CC_USUARIO_MOV")
					.HasFillFactor(80);

			builder.Property(e => e.IdCcFinanceiroDivergencia).HasColumnName("ID_CC_FINANCEIRO_DIVERGENCIA");
			builder.Property(e => e.DataCcMov)
					.HasColumnType("datetime")
					.HasColumnName("DATA_CC_MOV");
			builder.Property(e => e.IdCcFinanceiro).HasColumnName("ID_CC_FINANCEIRO");
			builder.Property(e => e.IdCcUsuarioMov).HasColumnName("ID_CC_USUARIO_MOV");
			builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
			builder.Property(e => e.IndicaCorrigido).HasColumnName("INDICA_CORRIGIDO");
			// A store default: when the property still holds its type's default on insert, EF
			// leaves the column out and the database writes 1.
			builder.Property(e => e.LxCcFinanceiroDivergencia)
					.HasDefaultValueSql("((1))")
					.HasColumnName("LX_CC_FINANCEIRO_DIVERGENCIA");
			// Non-Unicode with max length 20 maps to varchar(20), the same shape as ValorOriginal
			// below.
			builder.Property(e => e.ValorAlterado)
					.HasMaxLength(20)
					.IsUnicode(false)
					.HasColumnName("VALOR_ALTERADO");
			builder.Property(e => e.ValorOriginal)
					.HasMaxLength(20)
					.IsUnicode(false)
					.HasColumnName("VALOR_ORIGINAL");

			// Many divergence rows point to one financial row, and the FinCcFinanceiro entity
			// exposes them as its FinCcFinanceiroDivergencia collection.
			builder.HasOne(d => d.IdCcFinanceiroNavigation).WithMany(p => p.FinCcFinanceiroDivergencia)
					.HasForeignKey(d => d.IdCcFinanceiro)
					.HasConstraintName("FK_FIN_CC_FINANCEIRO__362E4191");
		}
	}
}

/*
 * Maps LcfTipoPgtoOperacaoFinalidade to table LCF_TIPO_PGTO_OPERACAO_FINALIDADE in schema LX_LCF
 * for Entity Framework Core, with its key, indexes, columns and two foreign keys.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
	public class LcfTipoPgtoOperacaoFinalidadeMap : IEntityTypeConfiguration<LcfTipoPgtoOperacaoFinalidade>
	{
		public void Configure(EntityTypeBuilder<LcfTipoPgtoOperacaoFinalidade> builder)
		{
			builder.HasKey(e => e.IdTipoPgtoOperacaoFinalidade)
				.HasName("XPK_LCF_TIPO_PGTO_OPERACAO_FINALIDADE");

			builder.ToTable("LCF_TIPO_PGTO_OPERACAO_FINALIDADE", "LX_LCF");

			builder.HasIndex(e => e.IdOperacaoFinalidade, "IX_ID_OPERACAO_FINALIDADE");

			builder.HasIndex(e => e.LxIdTipoPgto, "IX_LX_ID_TIPO_PGTO");

			// Each pair of LxIdTipoPgto and LxTipoAtendimentoIntegracao may occur once, so saving
			// a second row with the same pair fails in the database.
			builder.HasIndex(e => new { e.LxIdTipoPgto, e.LxTipoAtendimentoIntegracao }, "XAK1_LCF_TIPO_PGTO_OPERACAO_FINALIDADE")
				.IsUnique();

			// The store never generates this key, so callers must set it before insert.
			builder.Property(e => e.IdTipoPgtoOperacaoFinalidade)
				.ValueGeneratedNever()
				.HasColumnName("ID_TIPO_PGTO_OPERACAO_FINALIDADE");

			builder.Property(e => e.IdOperacaoFinalidade).HasColumnName("ID_OPERACAO_FINALIDADE");

			builder.Property(e => e.LxIdTipoPgto).HasColumnName("LX_ID_TIPO_PGTO");

			// The database supplies 3 when EF omits this column on insert, as when the property
			// holds its CLR default.
			builder.Property(e => e.LxTipoAtendimentoIntegracao)
				.HasDefaultValueSql("((3))")
				.HasColumnName("LX_TIPO_ATENDIMENTO_INTEGRACAO");

			// On deleting a tracked parent, EF nulls IdOperacaoFinalidade in loaded children; the
			// database itself cascades nothing.
			builder.HasOne(d => d.IdOperacaoFinalidadeNavigation).WithMany(p => p.LcfTipoPgtoOperacaoFinalidades)
				.HasForeignKey(d => d.IdOperacaoFinalidade)
				.OnDelete(DeleteBehavior.ClientSetNull)
				.HasConstraintName("FK_LCF_TIPO_PGTO_OPER_CF342A15");

			builder.HasOne(d => d.LxIdTipoPgtoNavigation).WithMany(p => p.LcfTipoPgtoOperacaoFinalidades)
				.HasForeignKey(d => d.LxIdTipoPgto)
				.OnDelete(DeleteBehavior.ClientSetNull)
				.HasConstraintName("FK_LCF_TIPO_PGTO_OPER_C0DB761E");
		}
	}
}

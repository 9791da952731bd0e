/*
 * Maps the debit-notice history entity to table LX_FIN.FIN_AVISO_DEBITO_HISTORICO for EF Core.
 * Configure sets the key, two indexes at fill factor 80, column names, sizes and types, and ends
 * with the link to the debit notice, with no partial hook afterwards.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public partial class FinAvisoDebitoHistoricoMap : IEntityTypeConfiguration<FinAvisoDebitoHistorico>
{
	public void Configure(EntityTypeBuilder<FinAvisoDebitoHistorico> builder)
	{
		builder.HasKey(e => e.IdFinAvisoDebitoHistorico).HasName("PK_LX_FIN.FIN_AVISO_DEBITO_HISTORICO");

		builder.ToTable("FIN_AVISO_DEBITO_HISTORICO", "LX_FIN");

		builder.HasIndex(e => e.IdAvisoDebito, "IX_ID_AVISO_DEBITO")
			.HasFillFactor(80);

		builder.HasIndex(e => e.IdUsuario, "IX_ID_USUARIO")
			.HasFillFactor(80);

		builder.Property(e => e.IdFinAvisoDebitoHistorico).HasColumnName("ID_FIN_AVISO_DEBITO_HISTORICO");
		// Non-Unicode with a length of 80 maps to varchar(80), and the database rejects longer
		// text on save.
		builder.Property(e => e.Anotacao)
			.IsUnicode(false)
			.HasMaxLength(80)
			.HasColumnName("ANOTACAO");
		// SQL Server datetime rounds to steps of about 3 ms, so finer times are lost when stored.
		builder.Property(e => e.Data)
			.HasColumnType("datetime")
			.HasColumnName("DATA");
		builder.Property(e => e.IdAvisoDebito).HasColumnName("ID_AVISO_DEBITO");
		builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
		builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");
		builder.Property(e => e.Responsavel)
			.IsUnicode(false)
			.HasMaxLength(60)
			.HasColumnName("RESPONSAVEL");

		// No OnDelete is given, so EF's default for this relation applies.
		builder.HasOne(d => d.IdAvisoDebitoNavigation).WithMany(p => p.FinAvisoDebitoHistoricos)
			.HasForeignKey(d => d.IdAvisoDebito)
			.HasConstraintName("FK_FIN_AVISO_DEBITO_H_BE421700");
	}
}

/*
 * Maps the credit-notice value entity to table LX_FIN.FIN_AVISO_CREDITO_VALOR for EF Core. Each
 * row belongs to both a credit notice and a credit-notice movement, and the two links use
 * different delete rules. OnConfigurePartial at the end lets another part of the partial class add
 * settings after these.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;
public partial class FinAvisoCreditoValorMap : IEntityTypeConfiguration<FinAvisoCreditoValor>
{
	public void Configure(EntityTypeBuilder<FinAvisoCreditoValor> builder)
	{
		builder.HasKey(e => e.IdAvisoCreditoValor).HasName("XPK_FIN_AVISO_CREDITO_VALOR");

		builder.ToTable("FIN_AVISO_CREDITO_VALOR", "LX_FIN");

		// These indexes set no fill factor, so the server's default applies.
		builder.HasIndex(e => e.IdAvisoCredito, "IX_ID_AVISO_CREDITO");

		builder.HasIndex(e => e.IdAvisoCreditoMov, "IX_ID_AVISO_CREDITO_MOV");

		builder.HasIndex(e => e.IdTipoValor, "IX_ID_TIPO_VALOR");

		builder.Property(e => e.IdAvisoCreditoValor).HasColumnName("ID_AVISO_CREDITO_VALOR");
		// numeric(12, 6) allows six decimals, up to 999999.999999. Because a SQL default is set,
		// EF leaves the column out of an insert when the property holds its CLR default, so a
		// CambioMov of 0 is stored as 1.
		builder.Property(e => e.CambioMov)
			.HasDefaultValueSql("((1))")
			.HasColumnType("numeric(12, 6)")
			.HasColumnName("CAMBIO_MOV");
		builder.Property(e => e.IdAvisoCredito).HasColumnName("ID_AVISO_CREDITO");
		builder.Property(e => e.IdAvisoCreditoMov).HasColumnName("ID_AVISO_CREDITO_MOV");
		builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
		builder.Property(e => e.IdTipoValor).HasColumnName("ID_TIPO_VALOR");
		builder.Property(e => e.ValorMov)
			.HasColumnType("numeric(14, 2)")
			.HasColumnName("VALOR_MOV");
		builder.Property(e => e.ValorMovPadrao)
			.HasColumnType("numeric(14, 2)")
			.HasColumnName("VALOR_MOV_PADRAO");

		// Deleting a tracked credit notice only nulls IdAvisoCredito on loaded value rows, while
		// deleting a movement (next relation) cascades and removes its value rows.
		builder.HasOne(d => d.IdAvisoCreditoNavigation).WithMany(p => p.FinAvisoCreditoValors)
			.HasForeignKey(d => d.IdAvisoCredito)
			.OnDelete(DeleteBehavior.ClientSetNull)
			.HasConstraintName("FK_FIN_AVISO_CREDITO__F833DD71");

		builder.HasOne(d => d.IdAvisoCreditoMovNavigation).WithMany(p => p.FinAvisoCreditoValors)
			.HasForeignKey(d => d.IdAvisoCreditoMov)
			.OnDelete(DeleteBehavior.Cascade)
			.HasConstraintName("FK_FIN_AVISO_CREDITO__3B7F40D4");

		OnConfigurePartial(builder);
	}

	partial void OnConfigurePartial(EntityTypeBuilder<FinAvisoCreditoValor> builder);
}

/*
 * Maps per-cash-flow settings for each document type onto LX_FIN.FIN_FLUXO_CAIXA_DOCUMENTO_TIPO.
 * It holds day counts and an inactive flag, and links each row to its cash flow.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinFluxoCaixaDocumentoTipoMap : IEntityTypeConfiguration<FinFluxoCaixaDocumentoTipo>
{
    public void Configure(EntityTypeBuilder<FinFluxoCaixaDocumentoTipo> builder)
    {
        builder.HasKey(e => e.IdFluxoCaixaDocumentoTipo).HasName("XPK_FIN_FLUXO_CAIXA_DOCUMENTO_TIPO");

        builder.ToTable("FIN_FLUXO_CAIXA_DOCUMENTO_TIPO", "LX_FIN");

        builder.HasIndex(e => e.IdDocumentoTipo, "IX_ID_DOCUMENTO_TIPO");

        builder.HasIndex(e => e.IdFluxoCaixa, "IX_ID_FLUXO_CAIXA");

        builder.Property(e => e.IdFluxoCaixaDocumentoTipo).HasColumnName("ID_FLUXO_CAIXA_DOCUMENTO_TIPO");
        builder.Property(e => e.IdDocumentoTipo).HasColumnName("ID_DOCUMENTO_TIPO");
        builder.Property(e => e.IdFluxoCaixa).HasColumnName("ID_FLUXO_CAIXA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.QtdeDiasAtraso).HasColumnName("QTDE_DIAS_ATRASO");
        // The database supplies 0 when EF sends no value. Because EF omits the column if the
        // property holds its CLR default, an explicit 0 and an unset value give the same result.
        builder.Property(e => e.QtdeDiasD)
            .HasColumnName("QTDE_DIAS_D")
            .HasDefaultValueSql("((0))");

        // Without OnDelete, delete behaviour follows EF convention from whether IdFluxoCaixa is
        // nullable: cascade when it is required, ClientSetNull when it is optional.
        builder.HasOne(d => d.IdFluxoCaixaNavigation)
            .WithMany(p => p.FinFluxoCaixaDocumentoTipos)
            .HasForeignKey(d => d.IdFluxoCaixa)
            .HasConstraintName("FK_FIN_FLUXO_CAIXA_DO_59E55C1C");
    }
}

/*
 * Maps FinLogIntegracaoFiscal to LX_FIN.FIN_LOG_INTEGRACAO_FISCAL, with Log as varchar(max). It
 * links each log row through IdIntegracaoFiscal to one FinIntegracaoFiscal, which collects its
 * logs in FinLogIntegracaoFiscals.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinLogIntegracaoFiscalMap : IEntityTypeConfiguration<FinLogIntegracaoFiscal>
{
    public void Configure(EntityTypeBuilder<FinLogIntegracaoFiscal> builder)
    {
        builder.HasKey(e => e.IdLogIntegracaoFiscal).HasName("XPK_FIN_LOG_INTEGRACAO_FISCAL");

        builder.ToTable("FIN_LOG_INTEGRACAO_FISCAL", "LX_FIN");

        // A fill factor of 80 leaves about a fifth of each leaf page of this index empty when the
        // index is built or rebuilt. This leaves room for new log rows before pages split.
        builder.HasIndex(e => e.IdIntegracaoFiscal, "IX_ID_INTEGRACAO_FISCAL")
            .HasFillFactor(80);

        builder.Property(e => e.IdLogIntegracaoFiscal).HasColumnName("ID_LOG_INTEGRACAO_FISCAL");
        builder.Property(e => e.DataCriacao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_CRIACAO");
        builder.Property(e => e.IdIntegracaoFiscal).HasColumnName("ID_INTEGRACAO_FISCAL");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.Log)
            .IsUnicode(false)
            .HasColumnName("LOG");

        // With ClientSetNull, deleting a tracked FinIntegracaoFiscal makes EF null
        // IdIntegracaoFiscal on its loaded logs. The database constraint does not cascade, so the
        // delete fails while untracked log rows still reference it.
        builder.HasOne(d => d.IdIntegracaoFiscalNavigation).WithMany(p => p.FinLogIntegracaoFiscals)
            .HasForeignKey(d => d.IdIntegracaoFiscal)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_LOG_INTEGRACAO_762A6E08");
    }
}

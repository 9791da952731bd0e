using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LnfNotaFiscalRelacionadaIntegracaoFiscalMap : IEntityTypeConfiguration<LnfNotaFiscalRelacionadaIntegracaoFiscal>
    {
        public void Configure(EntityTypeBuilder<LnfNotaFiscalRelacionadaIntegracaoFiscal> builder)
        {

            builder.HasKey(e => e.IdIntegracaoFiscal)
                .HasName("XPK_LNF_NOTA_FISCAL_RELACIONADA_INTEGRACAO_FISCAL");

            builder.ToTable("LNF_NOTA_FISCAL_RELACIONADA_INTEGRACAO_FISCAL", "LX_LNF");

            builder.HasIndex(e => e.IdNotaFiscalCupomReferenciado, "IX_ID_NOTA_FISCAL_CUPOM_REFERENCIADO")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdNotaFiscalRelacionada, "IX_ID_NOTA_FISCAL_RELACIONADA")
                .HasFillFactor(80);

            builder.Property(e => e.IdIntegracaoFiscal).HasColumnName("ID_INTEGRACAO_FISCAL");

            builder.Property(e => e.Chave)
                .IsRequired()
                .HasMaxLength(255)
                .IsUnicode(false)
                .HasColumnName("CHAVE");

            builder.Property(e => e.DataProcessamento)
                .HasColumnType("datetime")
                .HasColumnName("DATA_PROCESSAMENTO");

            builder.Property(e => e.DataSolicitacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_SOLICITACAO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdNotaFiscalCupomReferenciado).HasColumnName("ID_NOTA_FISCAL_CUPOM_REFERENCIADO");

            builder.Property(e => e.IdNotaFiscalRelacionada).HasColumnName("ID_NOTA_FISCAL_RELACIONADA");

            builder.Property(e => e.LxStatusIntegracaoFiscal)
                .HasDefaultValueSql("((1))")
                .HasColumnName("LX_STATUS_INTEGRACAO_FISCAL");

            builder.HasOne(d => d.IdNotaFiscalCupomReferenciadoNavigation)
                .WithMany(p => p.LnfNotaFiscalRelacionadaIntegracaoFiscals)
                .HasForeignKey(d => d.IdNotaFiscalCupomReferenciado)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_RE_14E0C4F1");

            builder.HasOne(d => d.IdNotaFiscalRelacionadaNavigation)
                .WithMany(p => p.LnfNotaFiscalRelacionadaIntegracaoFiscals)
                .HasForeignKey(d => d.IdNotaFiscalRelacionada)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_RE_0D09211F");
        }
    }
}

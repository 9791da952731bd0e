/*
 * Maps the fiscal integration state of an incoming fiscal note to
 * LX_LNF.LNF_NOTA_FISCAL_ENTRADA_INTEGRACAO_FISCAL as a one-to-one dependent whose primary key is
 * also the foreign key to the note. Each note therefore has at most one row here, holding a
 * required key string, request and processing timestamps and a status column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public partial class LnfNotaFiscalEntradaIntegracaoFiscalMap : IEntityTypeConfiguration<LnfNotaFiscalEntradaIntegracaoFiscal>
    {
        public void Configure(EntityTypeBuilder<LnfNotaFiscalEntradaIntegracaoFiscal> builder)
        {
            builder.HasKey(e => e.IdNotaFiscalEntrada)
                    .HasName("XPK_LNF_NOTA_FISCAL_ENTRADA_INTEGRACAO_FISCAL");

            builder.ToTable("LNF_NOTA_FISCAL_ENTRADA_INTEGRACAO_FISCAL", "LX_LNF");

            // Fill factor 80 leaves about a fifth of each index leaf page free when the index is
            // built or rebuilt, giving room for inserts before pages split.
            builder.HasIndex(e => e.IdNotaFiscalEntrada, "IX_ID_NOTA_FISCAL_ENTRADA")
                    .HasFillFactor(80);

            // ValueGeneratedNever is needed because the key is the note's own id and must be
            // supplied by the caller, not generated by the database.
            builder.Property(e => e.IdNotaFiscalEntrada)
                    .ValueGeneratedNever()
                    .HasColumnName("ID_NOTA_FISCAL_ENTRADA");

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

            // When the insert leaves this column out, the database stores 1.
            builder.Property(e => e.LxStatusIntegracaoFiscal)
                    .HasDefaultValueSql("((1))")
                    .HasColumnName("LX_STATUS_INTEGRACAO_FISCAL");

            // In a one-to-one relationship the type argument on HasForeignKey tells EF which side
            // holds the key.
            builder.HasOne(d => d.IdNotaFiscalEntradaNavigation)
                    .WithOne(p => p.LnfNotaFiscalEntradaIntegracaoFiscal)
                    .HasForeignKey<LnfNotaFiscalEntradaIntegracaoFiscal>(d => d.IdNotaFiscalEntrada)
                    .HasConstraintName("FK_LNF_NOTA_FISCAL_EN_AC7F3579");

            OnConfigurePartial(builder);
        }
        partial void OnConfigurePartial(EntityTypeBuilder<LnfNotaFiscalEntradaIntegracaoFiscal> builder);
    }
}

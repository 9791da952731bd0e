/*
 * Maps LcfIntegracaoFiscal to LCF_INTEGRACAO_FISCAL in LX_LCF. Each row belongs to the entity
 * reached through IdOperacaoFinalidadeNavigation, which lists its rows in LcfIntegracaoFiscals. A
 * status column gets a database default, and two timestamps are stored as SQL Server datetime.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LcfIntegracaoFiscalMap : IEntityTypeConfiguration<LcfIntegracaoFiscal>
    {
        public void Configure(EntityTypeBuilder<LcfIntegracaoFiscal> builder)
        {
            builder.HasKey(e => e.IdIntegracaoFiscal)
                .HasName("XPK_LCF_INTEGRACAO_FISCAL");

            builder.ToTable("LCF_INTEGRACAO_FISCAL", "LX_LCF");

            // A fill factor of 80 leaves about 20 percent of each leaf page free when the index is
            // built or rebuilt. This cuts page splits as rows are added.
            builder.HasIndex(e => e.IdOperacaoFinalidade, "IX_ID_OPERACAO_FINALIDADE")
                .HasFillFactor(80);

            // With no ValueGeneratedNever, this key follows EF Core's convention, so an integer
            // key is generated by the database on insert.
            builder.Property(e => e.IdIntegracaoFiscal)
                .HasColumnName("ID_INTEGRACAO_FISCAL");
            builder.Property(e => e.Chave)
                .IsRequired()
                .HasMaxLength(255)
                .IsUnicode(false)
                .HasColumnName("CHAVE");
            // The datetime column type keeps only about 3 ms precision, so DateTime values are
            // rounded when saved.
            builder.Property(e => e.DataProcessamento)
                .HasColumnType("datetime")
                .HasColumnName("DATA_PROCESSAMENTO");
            builder.Property(e => e.DataSolicitacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_SOLICITACAO");
            builder.Property(e => e.IdOperacaoFinalidade).HasColumnName("ID_OPERACAO_FINALIDADE");
            // If the property is left at its CLR default, EF omits it from the insert and the
            // database stores 1. An explicit CLR default value cannot be saved this way.
            builder.Property(e => e.LxStatusIntegracaoFiscal)
                .HasDefaultValueSql("((1))")
                .HasColumnName("LX_STATUS_INTEGRACAO_FISCAL");

            // Cascade deletes an operation's integration rows along with it, both tracked entities
            // in EF and rows in the database through the constraint.
            builder.HasOne(d => d.IdOperacaoFinalidadeNavigation).WithMany(p => p.LcfIntegracaoFiscals)
                .HasForeignKey(d => d.IdOperacaoFinalidade)
                .OnDelete(DeleteBehavior.Cascade)
                .HasConstraintName("FK_LCF_INTEGRACAO_FIS_00A83CCA");
        }
    }
}

/*
 * Maps LcfOperacaoFinalidade onto LX_LCF.LCF_OPERACAO_FINALIDADE. A row joins one LcfOperacao
 * through IdOperacao to the entity behind IdFinalidadeNavigation through IdFinalidade, and carries
 * its own description, Inativo flag and a set of Indica and Lx columns. Both links point back
 * through collections named LcfOperacaoFinalidades, and each foreign key has its own single-column
 * index.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LcfOperacaoFinalidadeMap : IEntityTypeConfiguration<LcfOperacaoFinalidade>
{
    public void Configure(EntityTypeBuilder<LcfOperacaoFinalidade> builder)
    {
        builder.HasKey(e => e.IdOperacaoFinalidade).HasName("XPK_LCF_OPERACAO_FINALIDADE");

        builder.ToTable("LCF_OPERACAO_FINALIDADE", "LX_LCF");

        builder.HasIndex(e => e.IdFinalidade, "IX_ID_FINALIDADE");

        builder.HasIndex(e => e.IdOperacao, "IX_ID_OPERACAO");

        // ValueGeneratedNever means the database does not supply this key. The caller must set
        // IdOperacaoFinalidade before saving, and reusing an existing value fails as a primary-key
        // violation.
        builder.Property(e => e.IdOperacaoFinalidade)
            .ValueGeneratedNever()
            .HasColumnName("ID_OPERACAO_FINALIDADE");
        builder.Property(e => e.DescOperacaoFinalidade)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_OPERACAO_FINALIDADE");
        builder.Property(e => e.IdFinalidade).HasColumnName("ID_FINALIDADE");
        builder.Property(e => e.IdOperacao).HasColumnName("ID_OPERACAO");
        // Inativo and the Indica and Lx columns below are only given names. Their column types
        // come from the entity's property types by EF Core convention.
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.IndicaAbateSaldoRetornar).HasColumnName("INDICA_ABATE_SALDO_RETORNAR");
        builder.Property(e => e.IndicaComplementar).HasColumnName("INDICA_COMPLEMENTAR");
        builder.Property(e => e.IndicaCompoeCusto).HasColumnName("INDICA_COMPOE_CUSTO");
        builder.Property(e => e.IndicaFinanceiro).HasColumnName("INDICA_FINANCEIRO");
        builder.Property(e => e.IndicaMovAutomatico).HasColumnName("INDICA_MOV_AUTOMATICO");
        builder.Property(e => e.IndicaOperacaoLoja).HasColumnName("INDICA_OPERACAO_LOJA");
        builder.Property(e => e.IndicaTotalNf).HasColumnName("INDICA_TOTAL_NF");
        builder.Property(e => e.LxFatorStkMovQtde).HasColumnName("LX_FATOR_STK_MOV_QTDE");
        builder.Property(e => e.LxFatorStkMovValor).HasColumnName("LX_FATOR_STK_MOV_VALOR");
        builder.Property(e => e.LxFinalidadeEmissaoNf).HasColumnName("LX_FINALIDADE_EMISSAO_NF");
        builder.Property(e => e.LxPropriedadeStk).HasColumnName("LX_PROPRIEDADE_STK");
        builder.Property(e => e.LxTipoNfRelacao).HasColumnName("LX_TIPO_NF_RELACAO");
        builder.Property(e => e.LxTipoOperacao).HasColumnName("LX_TIPO_OPERACAO");
        builder.Property(e => e.LxTipoReceitaDespesa).HasColumnName("LX_TIPO_RECEITA_DESPESA");
        // Unlike DESC_OPERACAO_FINALIDADE, this column is not marked IsRequired. It is non-Unicode
        // with a limit of 400 characters.
        builder.Property(e => e.UiClasseNome)
            .HasMaxLength(400)
            .IsUnicode(false)
            .HasColumnName("UI_CLASSE_NOME");

        // Both links use ClientSetNull. Deleting a principal nulls the matching foreign key only
        // on rows EF Core is tracking, and the database constraint does not cascade to the rows it
        // still holds.
        builder.HasOne(d => d.IdFinalidadeNavigation).WithMany(p => p.LcfOperacaoFinalidades)
            .HasForeignKey(d => d.IdFinalidade)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LCF_OPERACAO_FINAL_A881D679");

        builder.HasOne(d => d.IdOperacaoNavigation).WithMany(p => p.LcfOperacaoFinalidades)
            .HasForeignKey(d => d.IdOperacao)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LCF_OPERACAO_FINAL_DC65399E");
    }
}

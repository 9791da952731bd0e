/*
 * Maps LcfOperacao onto LX_LCF.LCF_OPERACAO. It configures no relationships itself, since the
 * links to it are declared through IdOperacao in the LcfOperacaoFinalidade and LcfOperacaoPerfil
 * maps.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LcfOperacaoMap : IEntityTypeConfiguration<LcfOperacao>
{
    public void Configure(EntityTypeBuilder<LcfOperacao> builder)
    {
        builder.HasKey(e => e.IdOperacao).HasName("XPK_LCF_OPERACAO");

        builder.ToTable("LCF_OPERACAO", "LX_LCF");

        // ValueGeneratedNever means the caller must assign IdOperacao before insert. That same
        // value is what the IdOperacao columns in the dependent maps refer to.
        builder.Property(e => e.IdOperacao)
            .ValueGeneratedNever()
            .HasColumnName("ID_OPERACAO");
        builder.Property(e => e.DescOperacao)
            .IsRequired()
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("DESC_OPERACAO");
        // This is the only description here without IsRequired. Its limit is 90 characters,
        // against 20 for DESC_OPERACAO.
        builder.Property(e => e.DescOperacaoDetalhada)
            .HasMaxLength(90)
            .IsUnicode(false)
            .HasColumnName("DESC_OPERACAO_DETALHADA");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.LxFinalidadeEmissaoNf).HasColumnName("LX_FINALIDADE_EMISSAO_NF");
        builder.Property(e => e.LxTipoOperacao).HasColumnName("LX_TIPO_OPERACAO");
        builder.Property(e => e.UiClasseNome)
            .HasMaxLength(400)
            .IsUnicode(false)
            .HasColumnName("UI_CLASSE_NOME");
    }
}

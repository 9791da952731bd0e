/*
 * Configures how EF Core maps LcfCfopOperacaoEntrada to LX_LCF.LCF_CFOP_OPERACAO_ENTRADA. It uses
 * a key that the application assigns and two relationships, reached through IdCfop and
 * IdOperacaoFinalidade.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LcfCfopOperacaoEntradumMap : IEntityTypeConfiguration<LcfCfopOperacaoEntrada>
{
    public void Configure(EntityTypeBuilder<LcfCfopOperacaoEntrada> builder)
    {
        builder.HasKey(e => e.IdCfopOperacaoEntrada).HasName("XPK_LCF_CFOP_OPERACAO_ENTRADA");

        builder.ToTable("LCF_CFOP_OPERACAO_ENTRADA", "LX_LCF");

        builder.HasIndex(e => e.IdCfop, "IX_ID_CFOP");

        builder.HasIndex(e => e.IdOperacaoFinalidade, "IX_ID_OPERACAO_FINALIDADE");

        // Because the value is never generated, EF Core sends whatever key the caller set. Code
        // that creates rows must assign a unique IdCfopOperacaoEntrada first: an unset key is
        // inserted as its default value, and a second such row fails on the primary key.
        builder.Property(e => e.IdCfopOperacaoEntrada)
            .ValueGeneratedNever()
            .HasColumnName("ID_CFOP_OPERACAO_ENTRADA");
        builder.Property(e => e.DescCfop)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_CFOP");
        builder.Property(e => e.IdCfop).HasColumnName("ID_CFOP");
        builder.Property(e => e.IdOperacaoFinalidade).HasColumnName("ID_OPERACAO_FINALIDADE");

        // Both relationships use ClientSetNull. Deleting a tracked parent makes EF Core null the
        // matching foreign key on tracked rows, while the database itself does no cascade.
        builder.HasOne(d => d.IdCfopNavigation).WithMany(p => p.LcfCfopOperacaoEntrada)
            .HasForeignKey(d => d.IdCfop)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LCF_CFOP_OPERACAO__514B1DE7");

        builder.HasOne(d => d.IdOperacaoFinalidadeNavigation).WithMany(p => p.LcfCfopOperacaoEntrada)
            .HasForeignKey(d => d.IdOperacaoFinalidade)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LCF_CFOP_OPERACAO__E9363350");
    }
}

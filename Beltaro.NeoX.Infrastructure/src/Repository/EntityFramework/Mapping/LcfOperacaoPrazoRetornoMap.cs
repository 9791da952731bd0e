/*
 * Maps the table of return deadlines per operation purpose and state onto this entity, with keys,
 * indexes and the link back to the purpose row. EF Core applies this configuration while it builds
 * the model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
  public class LcfOperacaoPrazoRetornoMap : IEntityTypeConfiguration<LcfOperacaoPrazoRetorno>
  {
    public void Configure(EntityTypeBuilder<LcfOperacaoPrazoRetorno> builder)
    {
      builder.HasKey(e => e.IdOperacaoPrazoRetorno)
        .HasName("PK_LX_LCF.LCF_OPERACAO_PRAZO_RETORNO");

      builder.ToTable("LCF_OPERACAO_PRAZO_RETORNO", "LX_LCF");

      builder.HasIndex(e => e.IdOperacaoFinalidade, "IX_ID_OPERACAO_FINALIDADE");

      builder.HasIndex(e => e.IdUf, "IX_ID_UF");

      // This unique composite index allows at most one deadline row for each purpose and state
      // pair. For example, purpose 10 with state 35 can appear only once.
      builder.HasIndex(e => new { e.IdOperacaoFinalidade, e.IdUf }, "XAK1_LCF_OPERACAO_PRAZO_RETORNO")
        .IsUnique();

      builder.Property(e => e.IdOperacaoPrazoRetorno).HasColumnName("ID_OPERACAO_PRAZO_RETORNO");

      builder.Property(e => e.IdOperacaoFinalidade).HasColumnName("ID_OPERACAO_FINALIDADE");

      builder.Property(e => e.IdUf).HasColumnName("ID_UF");

      builder.Property(e => e.PrazoRetorno).HasColumnName("PRAZO_RETORNO");

      // ClientSetNull means that deleting a purpose row EF is tracking makes EF null this key on
      // loaded dependents instead of deleting them. The database constraint itself takes no
      // cascading action.
      builder.HasOne(d => d.IdOperacaoFinalidadeNavigation).WithMany(p => p.LcfOperacaoPrazoRetornos)
        .HasForeignKey(d => d.IdOperacaoFinalidade)
        .OnDelete(DeleteBehavior.ClientSetNull)
        .HasConstraintName("FK_LCF_OPERACAO_PRAZO_3E8B3721");
    }
  }
}

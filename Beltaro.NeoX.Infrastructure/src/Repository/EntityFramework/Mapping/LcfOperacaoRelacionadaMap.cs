/*
 * Maps a link table that relates one operation purpose row to another. Each row holds two foreign
 * keys, and each key has its own navigation and index. The two relationships must be configured
 * separately so that EF does not merge them into one.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
  public class LcfOperacaoRelacionadaMap : IEntityTypeConfiguration<LcfOperacaoRelacionada>
  {
    public void Configure(EntityTypeBuilder<LcfOperacaoRelacionada> builder)
    {
      builder.HasKey(e => e.IdOperacaoRelacionada)
        .HasName("XPK_LCF_OPERACAO_RELACIONADA");

      builder.ToTable("LCF_OPERACAO_RELACIONADA", "LX_LCF");

      builder.HasIndex(e => e.IdOperacaoFinalidade, "IX_ID_OPERACAO_FINALIDADE");

      builder.HasIndex(e => e.IdOperacaoFinalidadeRelacionada, "IX_ID_OPERACAO_FINALIDADE_RELACIONADA");

      // With ValueGeneratedNever, the caller must assign the id before inserting. EF will not wait
      // for the database to produce one.
      builder.Property(e => e.IdOperacaoRelacionada)
        .ValueGeneratedNever()
        .HasColumnName("ID_OPERACAO_RELACIONADA");

      builder.Property(e => e.IdOperacaoFinalidade).HasColumnName("ID_OPERACAO_FINALIDADE");

      builder.Property(e => e.IdOperacaoFinalidadeRelacionada).HasColumnName("ID_OPERACAO_FINALIDADE_RELACIONADA");

      // The principal side has two collections, one for each foreign key. This one holds the rows
      // where the principal is the source purpose.
      builder.HasOne(d => d.IdOperacaoFinalidadeNavigation).WithMany(p => p.LcfOperacaoRelacionadaIdOperacaoFinalidades)
        .HasForeignKey(d => d.IdOperacaoFinalidade)
        .OnDelete(DeleteBehavior.ClientSetNull)
        .HasConstraintName("FK_LCF_OPERACAO_RELAC_45167E57");

      // This second relationship covers rows where the principal is the related purpose. Deleting
      // a tracked principal nulls this key on loaded rows but does not remove them.
      builder.HasOne(d => d.IdOperacaoFinalidadeRelacionadaNavigation).WithMany(p => p.LcfOperacaoRelacionadaIdOperacaoFinalidadeRelacionadas)
        .HasForeignKey(d => d.IdOperacaoFinalidadeRelacionada)
        .OnDelete(DeleteBehavior.ClientSetNull)
        .HasConstraintName("FK_LCF_OPERACAO_RELAC_81754BB7");
    }
  }
}

using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    /// <summary>
    /// Maps LX_LNF.LNF_OPERACAO_FILTRO, a link row that ties a MELRAVIA record to an operation
    /// purpose.
    /// </summary>
    public  class LnfOperacaoFiltroMap :IEntityTypeConfiguration<LnfOperacaoFiltro>
    {
        public  void Configure(EntityTypeBuilder<LnfOperacaoFiltro> builder)
        {
            builder.HasKey(e => e.IdOperacaoFiltro)
                .HasName("XPK_LNF_OPERACAO_FILTRO");

            builder.ToTable("LNF_OPERACAO_FILTRO", "LX_LNF");

            builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdOperacaoFinalidade, "IX_ID_OPERACAO_FINALIDADE")
                .HasFillFactor(95);

            builder.Property(e => e.IdOperacaoFiltro)
                .HasColumnName("ID_OPERACAO_FILTRO");

            builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdOperacaoFinalidade).HasColumnName("ID_OPERACAO_FINALIDADE");

            // ClientSetNull: when a MELRAVIA is deleted, EF nulls the key only on tracked filter
            // rows. Rows it does not track are left to the database constraint, which may reject
            // the delete.
            builder.HasOne(d => d.IdMelraviaNavigation)
                .WithMany(p => p.LnfOperacaoFiltros)
                .HasForeignKey(d => d.IdMelravia)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LNF_OPERACAO_FILTR_64017B24");

            // Same rule as above, applied to the operation purpose side.
            builder.HasOne(d => d.IdOperacaoFinalidadeNavigation)
                .WithMany(p => p.LnfOperacaoFiltros)
                .HasForeignKey(d => d.IdOperacaoFinalidade)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LNF_OPERACAO_FILTR_9574A1D2");

        }
    }
}

/*
 * Maps the CrmCampanhaAcaoMeio entity onto table CRM_CAMPANHA_ACAO_MEIO in schema LX_CRM. It sets
 * the key, the column names and a many-to-one link through IdTipoAcao whose inverse collection is
 * CrmCampanhaAcaoMeios.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmCampanhaAcaoMeioMap : IEntityTypeConfiguration<CrmCampanhaAcaoMeio>
{
    public void Configure(EntityTypeBuilder<CrmCampanhaAcaoMeio> builder)
    {
        builder.HasKey(e => e.IdMeioComunicacaoAcao).HasName("XPK_CRM_CAMPANHA_ACAO_MEIO");

        builder.ToTable("CRM_CAMPANHA_ACAO_MEIO", "LX_CRM");

        builder.HasIndex(e => e.IdTipoAcao, "IX_ID_TIPO_ACAO");

        builder.Property(e => e.IdMeioComunicacaoAcao).HasColumnName("ID_MEIO_COMUNICACAO_ACAO");
        // Required and capped at 60 non-Unicode characters, so the column is NOT NULL and created
        // as a non-Unicode string type.
        builder.Property(e => e.DescMeioComunicacaoAcao)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_MEIO_COMUNICACAO_ACAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdTipoAcao).HasColumnName("ID_TIPO_ACAO");
        builder.Property(e => e.UsaLista).HasColumnName("USA_LISTA");

        // ClientSetNull: deleting a tracked parent makes EF null IdTipoAcao on loaded media rows,
        // and the database constraint does not cascade the delete.
        builder.HasOne(d => d.IdTipoAcaoNavigation).WithMany(p => p.CrmCampanhaAcaoMeios)
            .HasForeignKey(d => d.IdTipoAcao)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_CAMPANHA_ACAO__2DD1FA5B");
    }
}

/*
 * Maps CrmCampanhaAcaoVeiculo onto table CRM_CAMPANHA_ACAO_VEICULO in schema LX_CRM and links each
 * row to a parent through IdMeioComunicacaoAcao. The link follows the same pattern as the media
 * mapping's link to its action type: an indexed foreign key column plus a named constraint with
 * ClientSetNull delete handling.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmCampanhaAcaoVeiculoMap : IEntityTypeConfiguration<CrmCampanhaAcaoVeiculo>
{
    public void Configure(EntityTypeBuilder<CrmCampanhaAcaoVeiculo> builder)
    {
        builder.HasKey(e => e.IdVeiculoAcao).HasName("XPK_CRM_CAMPANHA_ACAO_VEICULO");

        builder.ToTable("CRM_CAMPANHA_ACAO_VEICULO", "LX_CRM");

        // Indexing the foreign key column supports finding the vehicles of one medium and joins
        // over the constraint below.
        builder.HasIndex(e => e.IdMeioComunicacaoAcao, "IX_ID_MEIO_COMUNICACAO_ACAO");

        builder.Property(e => e.IdVeiculoAcao).HasColumnName("ID_VEICULO_ACAO");
        builder.Property(e => e.DescVeiculoAcao)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_VEICULO_ACAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdMeioComunicacaoAcao).HasColumnName("ID_MEIO_COMUNICACAO_ACAO");

        // The inverse collection CrmCampanhaAcaoVeiculos lets a loaded parent list its vehicles.
        // With ClientSetNull, EF clears the key of tracked vehicles when the parent is deleted,
        // instead of the database cascading.
        builder.HasOne(d => d.IdMeioComunicacaoAcaoNavigation).WithMany(p => p.CrmCampanhaAcaoVeiculos)
            .HasForeignKey(d => d.IdMeioComunicacaoAcao)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_CAMPANHA_ACAO__A91AD797");
    }
}

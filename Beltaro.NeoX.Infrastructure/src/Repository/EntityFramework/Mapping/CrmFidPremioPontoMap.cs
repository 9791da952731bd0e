/*
 * Maps points rewards onto LX_CRM.CRM_FID_PREMIO_PONTOS for EF Core, keyed by IdPremioPontos and
 * tied through IdParceiroPrograma to its parent row, in the same layout as the gift mapping apart
 * from the decimal points amount.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmFidPremioPontoMap : IEntityTypeConfiguration<CrmFidPremioPonto>
{
    public void Configure(EntityTypeBuilder<CrmFidPremioPonto> builder)
    {
        builder.HasKey(e => e.IdPremioPontos).HasName("XPK_CRM_FID_PREMIO_PONTOS");

        builder.ToTable("CRM_FID_PREMIO_PONTOS", "LX_CRM");

        // The index on the foreign key keeps lookups of all rewards for one IdParceiroPrograma
        // value from scanning the table.
        builder.HasIndex(e => e.IdParceiroPrograma, "IX_ID_PARCEIRO_PROGRAMA");

        builder.Property(e => e.IdPremioPontos).HasColumnName("ID_PREMIO_PONTOS");
        builder.Property(e => e.Ativo).HasColumnName("ATIVO");
        builder.Property(e => e.DataAtualizacao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_ATUALIZACAO");
        builder.Property(e => e.DataFimVisibilidade)
            .HasColumnType("datetime")
            .HasColumnName("DATA_FIM_VISIBILIDADE");
        builder.Property(e => e.DataInicioVisibilidade)
            .HasColumnType("datetime")
            .HasColumnName("DATA_INICIO_VISIBILIDADE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdParceiroPrograma).HasColumnName("ID_PARCEIRO_PROGRAMA");
        // numeric(14, 2) holds 12 digits before the point and 2 after, so 1234.5 is stored as
        // 1234.50 and the largest value is 999999999999.99.
        builder.Property(e => e.QtdPontos)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("QTD_PONTOS");

        // ClientSetNull leaves the database constraint without cascade, so rewards are not removed
        // together with their parent row.
        builder.HasOne(d => d.IdParceiroProgramaNavigation).WithMany(p => p.CrmFidPremioPontos)
            .HasForeignKey(d => d.IdParceiroPrograma)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_FID_PREMIO_PON_90B4EA81");
    }
}

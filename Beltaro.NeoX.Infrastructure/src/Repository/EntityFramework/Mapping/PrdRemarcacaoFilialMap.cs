/*
 * Maps PrdRemarcacaoFilial onto PRD_REMARCACAO_FILIAL in LX_PRD. Each row links to the rows named
 * by IdRemarcacao, IdLoja and IdFilialPfj, and holds two indicator flags and a processing
 * timestamp.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdRemarcacaoFilialMap : IEntityTypeConfiguration<PrdRemarcacaoFilial>
{
    public void Configure(EntityTypeBuilder<PrdRemarcacaoFilial> builder)
    {
        // The schema and dot are literal text in the constraint name; they do not place the key in
        // a schema.
        builder.HasKey(e => e.IdRemarcacaoFilial).HasName("PK_LX_PRD.PRD_REMARCACAO_FILIAL");

        builder.ToTable("PRD_REMARCACAO_FILIAL", "LX_PRD");

        // A fill factor of 95 leaves 5% of each leaf page free when the index is built or rebuilt.
        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ")
            .HasFillFactor(95);

        builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA")
            .HasFillFactor(95);

        builder.HasIndex(e => e.IdRemarcacao, "IX_ID_REMARCACAO")
            .HasFillFactor(95);

        builder.Property(e => e.IdRemarcacaoFilial).HasColumnName("ID_REMARCACAO_FILIAL");
        // The datetime type rounds to steps of about 3 ms and starts in 1753. A DateTime ending in
        // .001 s is stored as .000, and earlier dates fail on save.
        builder.Property(e => e.DataProcessamento).HasColumnType("datetime").HasColumnName("DATA_PROCESSAMENTO");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
        builder.Property(e => e.IdRemarcacao).HasColumnName("ID_REMARCACAO");
        builder.Property(e => e.IndicaPresencaRemarcacao).HasColumnName("INDICA_PRESENCA_REMARCACAO");
        builder.Property(e => e.IndicaProcessado).HasColumnName("INDICA_PROCESSADO");

        // Only the IdFilialPfj link uses ClientSetNull; IdLoja and IdRemarcacao below follow EF
        // Core's convention.
        builder.HasOne(d => d.IdFilialPfjNavigation).WithMany(p => p.PrdRemarcacaoFilials)
            .HasForeignKey(d => d.IdFilialPfj)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_REMARCACAO_FIL_61F72276");

        builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.PrdRemarcacaoFilials)
            .HasForeignKey(d => d.IdLoja)
            .HasConstraintName("FK_PRD_REMARCACAO_FIL_9F6EB9E5");

        builder.HasOne(d => d.IdRemarcacaoNavigation).WithMany(p => p.PrdRemarcacaoFilials)
            .HasForeignKey(d => d.IdRemarcacao)
            .HasConstraintName("FK_PRD_REMARCACAO_FIL_3601B3BE");
    }
}

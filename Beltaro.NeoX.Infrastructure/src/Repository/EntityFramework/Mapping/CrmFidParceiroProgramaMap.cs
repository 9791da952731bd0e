/*
 * Maps CrmFidParceiroPrograma to LX_CRM.CRM_FID_PARCEIRO_PROGRAMA with a single-column key, column
 * names, SQL types and length limits. A unique index makes the description unique within IdBeltaro
 * and programme. Each row points to one programme through IdFidPrograma. OnConfigurePartial runs
 * after all generated settings, so it can change any of them.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public partial class CrmFidParceiroProgramaMap : IEntityTypeConfiguration<Beltaro.NeoX.Entity.CrmFidParceiroPrograma>
{
    public void Configure(EntityTypeBuilder<Beltaro.NeoX.Entity.CrmFidParceiroPrograma> builder)
    {
        builder.HasKey(e => e.IdParceiroPrograma)
            .HasName("XPK_CRM_FID_PARCEIRO_PROGRAMA");

        builder.ToTable("CRM_FID_PARCEIRO_PROGRAMA", "LX_CRM");

        // Lookups of all partners of one programme filter on IdFidPrograma alone, and this index
        // covers that case apart from the unique index.
        builder.HasIndex(e => e.IdFidPrograma, "IX_ID_FID_PROGRAMA");

        // A partner's description must be unique per IdBeltaro and programme. Renaming a partner
        // to an existing description in the same scope fails on save.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdFidPrograma, e.DescParceiro }, "XAK1_CRM_FID_PARCEIRO_PROGRAMA")
            .IsUnique();

        builder.Property(e => e.IdParceiroPrograma).HasColumnName("ID_PARCEIRO_PROGRAMA");
        builder.Property(e => e.Ativo).HasColumnName("ATIVO");
        builder.Property(e => e.BonusDataFinal)
            .HasColumnType("datetime")
            .HasColumnName("BONUS_DATA_FINAL");
        builder.Property(e => e.BonusDataInicial)
            .HasColumnType("datetime")
            .HasColumnName("BONUS_DATA_INICIAL");
        // numeric(6, 3) keeps three digits on each side of the point. The largest factor is
        // therefore 999.999, and 1000 does not fit.
        builder.Property(e => e.BonusTransferenciaFator)
            .HasColumnType("numeric(6, 3)")
            .HasColumnName("BONUS_TRANSFERENCIA_FATOR");
        builder.Property(e => e.CodigoRemoto).HasColumnName("CODIGO_REMOTO");
        builder.Property(e => e.DataFimParceria)
            .HasColumnType("datetime")
            .HasColumnName("DATA_FIM_PARCERIA");
        builder.Property(e => e.DataInicioParceria)
            .HasColumnType("datetime")
            .HasColumnName("DATA_INICIO_PARCERIA");
        // Required, and at most 60 characters in a non-Unicode column. Characters outside the
        // column's code page are not stored as typed, which also affects how the unique
        // description check compares values.
        builder.Property(e => e.DescParceiro)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_PARCEIRO");
        builder.Property(e => e.IdFidPrograma).HasColumnName("ID_FID_PROGRAMA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IndicaMultiplus).HasColumnName("INDICA_MULTIPLUS");

        // Deleting a programme does not cascade. EF sets IdFidPrograma to null on tracked partner
        // rows, and untracked ones make the database reject the delete.
        builder.HasOne(d => d.IdFidProgramaNavigation).WithMany(p => p.CrmFidParceiroProgramas)
            .HasForeignKey(d => d.IdFidPrograma)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_FID_PARCEIRO_P_E11BE58A");

        OnConfigurePartial(builder);
    }

    partial void OnConfigurePartial(EntityTypeBuilder<Beltaro.NeoX.Entity.CrmFidParceiroPrograma> builder);
}

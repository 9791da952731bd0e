/*
 * Maps the CrmCampanha entity onto the LX_CRM.CRM_CAMPANHA table for EF Core, fixing the names of
 * its key, index, columns and foreign key along with column types and lengths. Configure only
 * records model metadata while EF Core builds the model, so the order of its calls does not
 * matter.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmCampanhaMap : IEntityTypeConfiguration<CrmCampanha>
{
    public void Configure(EntityTypeBuilder<CrmCampanha> builder)
    {
        builder.HasKey(e => e.IdCampanha).HasName("XPK_CRM_CAMPANHA");

        builder.ToTable("CRM_CAMPANHA", "LX_CRM");

        builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

        builder.Property(e => e.IdCampanha).HasColumnName("ID_CAMPANHA");
        // SQL Server datetime stores about 3 ms resolution from 1753 onward, so finer DateTime
        // ticks are rounded on save.
        builder.Property(e => e.DataElaboracao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_ELABORACAO");
        builder.Property(e => e.DataFim)
            .HasColumnType("datetime")
            .HasColumnName("DATA_FIM");
        builder.Property(e => e.DataInicio)
            .HasColumnType("datetime")
            .HasColumnName("DATA_INICIO");
        // Non-Unicode with length 100 makes this a NOT NULL varchar(100) on SQL Server.
        builder.Property(e => e.DescCampanha)
            .IsRequired()
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("DESC_CAMPANHA");
        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.LxStatus).HasColumnName("LX_STATUS");
        // With no maximum length, non-Unicode text maps to varchar(max).
        builder.Property(e => e.Obs)
            .IsUnicode(false)
            .HasColumnName("OBS");
        // numeric(14, 2) keeps two decimals and twelve integer digits, so the largest value is
        // 999999999999.99.
        builder.Property(e => e.PrevisaoCusto)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("PREVISAO_CUSTO");
        builder.Property(e => e.PrevisaoReceita)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("PREVISAO_RECEITA");

        // With no OnDelete set, EF Core picks the delete behaviour from whether IdBandeiraRede is
        // nullable.
        builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.CrmCampanhas)
            .HasForeignKey(d => d.IdBandeiraRede)
            .HasConstraintName("FK_CRM_CAMPANHA_9C1DDB77");
    }
}

/*
 * Maps LcfIcmsInterestadual onto LX_LCF.LCF_ICMS_INTERESTADUAL. It configures a key the caller
 * assigns, four rate columns, origin and destination UF ids that each get their own index, and a
 * validity range whose start date can be filled in by the database.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LcfIcmsInterestadualMap : IEntityTypeConfiguration<LcfIcmsInterestadual>
{
    public void Configure(EntityTypeBuilder<LcfIcmsInterestadual> builder)
    {
        builder.HasKey(e => e.IdIcmsInterestadual).HasName("XPK_LCF_ICMS_INTERESTADUAL");

        builder.ToTable("LCF_ICMS_INTERESTADUAL", "LX_LCF");

        builder.HasIndex(e => e.IdUfDestino, "IX_ID_UF_DESTINO");

        builder.HasIndex(e => e.IdUfOrigem, "IX_ID_UF_ORIGEM");

        // IdIcmsInterestadual is not generated on insert, so the caller must supply a unique
        // value.
        builder.Property(e => e.IdIcmsInterestadual)
            .ValueGeneratedNever()
            .HasColumnName("ID_ICMS_INTERESTADUAL");
        // numeric(13, 10) keeps ten decimal places and leaves three integer digits, so the largest
        // storable value is 999.9999999999.
        builder.Property(e => e.AliquotaDicms)
            .HasColumnType("numeric(13, 10)")
            .HasColumnName("ALIQUOTA_DICMS");
        builder.Property(e => e.AliquotaDicmsImp)
            .HasColumnType("numeric(13, 10)")
            .HasColumnName("ALIQUOTA_DICMS_IMP");
        builder.Property(e => e.AliquotaIcmsInterestadual)
            .HasColumnType("numeric(13, 10)")
            .HasColumnName("ALIQUOTA_ICMS_INTERESTADUAL");
        builder.Property(e => e.AliquotaIcmsInterestadualImp)
            .HasColumnType("numeric(13, 10)")
            .HasColumnName("ALIQUOTA_ICMS_INTERESTADUAL_IMP");
        builder.Property(e => e.IdBeltaroLocal).HasColumnName("ID_BELTARO_LOCAL");
        builder.Property(e => e.IdUfDestino).HasColumnName("ID_UF_DESTINO");
        builder.Property(e => e.IdUfOrigem).HasColumnName("ID_UF_ORIGEM");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.VigenciaAte)
            .HasColumnType("datetime")
            .HasColumnName("VIGENCIA_ATE");
        // Because this column has a store default, EF leaves VIGENCIA_DE out of the INSERT when
        // the property still holds its CLR default, and SQL Server's getdate() supplies the
        // server's current time.
        builder.Property(e => e.VigenciaDe)
            .HasColumnType("datetime")
            .HasColumnName("VIGENCIA_DE")
            .HasDefaultValueSql("(getdate())");
    }
}

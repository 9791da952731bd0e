/*
 * Maps the CrmFidPrograma entity onto table CRM_FID_PROGRAMA in schema LX_CRM, and names its key,
 * indexes and foreign key so the model lines up with existing database objects. EF Core calls
 * Configure once, while it builds the model and this class is applied to the context. It does not
 * run per query. Each program is tied to its IdBandeiraRedeNavigation principal through
 * IdBandeiraRede.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmFidProgramaMap : IEntityTypeConfiguration<CrmFidPrograma>
    {
        public void Configure(EntityTypeBuilder<CrmFidPrograma> builder)
        {
            // Naming the primary key constraint makes migrations and generated SQL use this name
            // rather than one made up by convention.
            builder.HasKey(e => e.IdFidPrograma)
                    .HasName("XPK_CRM_FID_PROGRAMA");

            builder.ToTable("CRM_FID_PROGRAMA", "LX_CRM");

            builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

            // A description may repeat across different ID_BELTARO values but not within one, so
            // inserting a duplicate pair fails on save.
            builder.HasIndex(e => new { e.IdBeltaro, e.DescPrograma }, "XAK1_CRM_FID_PROGRAMA")
                .IsUnique();

            builder.Property(e => e.IdFidPrograma).HasColumnName("ID_FID_PROGRAMA");

            // An explicit datetime column type replaces the provider's default mapping for
            // DateTime. Values outside that type's range or precision are therefore not stored
            // exactly as given.
            builder.Property(e => e.DataFimPrograma)
                .HasColumnType("datetime")
                .HasColumnName("DATA_FIM_PROGRAMA");

            builder.Property(e => e.DataInicioPrograma)
                .HasColumnType("datetime")
                .HasColumnName("DATA_INICIO_PROGRAMA");

            // DescPrograma is also part of the unique index above, so this 60-character,
            // non-Unicode limit also bounds that index key.
            builder.Property(e => e.DescPrograma)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_PROGRAMA");

            builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.LxTipoProgramaFid).HasColumnName("LX_TIPO_PROGRAMA_FID");

            // With ClientSetNull, EF sets IdBandeiraRede to null on programs it is tracking when
            // their principal is deleted. The database is not asked to cascade.
            builder.HasOne(d => d.IdBandeiraRedeNavigation)
                .WithMany(p => p.CrmFidProgramas)
                .HasForeignKey(d => d.IdBandeiraRede)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CRM_FID_PROGRAMA_E7DC4326");
        }
    }
}

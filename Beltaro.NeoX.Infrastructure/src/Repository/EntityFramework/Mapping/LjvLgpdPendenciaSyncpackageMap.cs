/*
 * Maps LjvLgpdPendenciaSyncpackage onto table LJV_LGPD_PENDENCIA_SYNCPACKAGE in schema LX_LJV,
 * declaring its key and columns. Each row holds a required text payload in Dados and a
 * smalldatetime stamp. It also links to four parent entities through IdAmbiente, IdBandeiraRede,
 * IdCrmPfj and IdMelravia.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvLgpdPendenciaSyncpackageMap : IEntityTypeConfiguration<LjvLgpdPendenciaSyncpackage>
    {
        public void Configure(EntityTypeBuilder<LjvLgpdPendenciaSyncpackage> builder)
        {
            builder.HasKey(e => e.IdLgpdPendenciaSync);

            builder.ToTable("LJV_LGPD_PENDENCIA_SYNCPACKAGE", "LX_LJV");

            // Neither EF Core nor the database generates this id, so it must be set before the
            // entity is added; two pending rows with the same id collide on the key.
            builder.Property(e => e.IdLgpdPendenciaSync)
                .ValueGeneratedNever()
                .HasColumnName("ID_LGPD_PENDENCIA_SYNC");

            // Dados uses the SQL Server text type, which stores non-Unicode characters, and
            // IsRequired makes the column NOT NULL, so a null payload fails on save.
            builder.Property(e => e.Dados)
                .IsRequired()
                .HasColumnType("text")
                .HasColumnName("DADOS");

            // Rounding to the minute means two packages queued within the same minute can carry
            // the same DataHora.
            builder.Property(e => e.DataHora)
                .HasColumnType("smalldatetime")
                .HasColumnName("DATA_HORA");

            builder.Property(e => e.IdAmbiente)
                .HasColumnName("ID_AMBIENTE");

            builder.Property(e => e.IdBandeiraRede)
                .HasColumnName("ID_BANDEIRA_REDE");

            builder.Property(e => e.IdCrmPfj)
                .HasColumnName("ID_CRM_PFJ");

            builder.Property(e => e.IdMelravia)
                .HasColumnName("ID_MELRAVIA");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.LxAcao)
                .HasColumnName("LX_ACAO");

            builder.HasOne(d => d.IdAmbienteNavigation)
                .WithMany(p => p.LjvLgpdPendenciaSyncpackages)
                .HasForeignKey(d => d.IdAmbiente)
                .HasConstraintName("FK_LJV_LGPD_PENDENCIA_SYNCPACKAGE_LJV_LGPD_AMBIENTE");

            builder.HasOne(d => d.IdBandeiraRedeNavigation)
                .WithMany(p => p.LjvLgpdPendenciaSyncpackages)
                .HasForeignKey(d => d.IdBandeiraRede)
                .HasConstraintName("FK_LJV_LGPD_PENDENCIA_SYNCPACKAGE_TBC_BANDEIRA_REDE");

            // With ClientSetNull on the CRM PFJ and Melravia links, deleting a tracked parent
            // makes EF Core null the matching id on tracked packages, while the first two links
            // keep the default delete behavior.
            builder.HasOne(d => d.IdCrmPfjNavigation)
                .WithMany(p => p.LjvLgpdPendenciaSyncpackages)
                .HasForeignKey(d => d.IdCrmPfj)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LJV_LGPD_PENDENCIA_SYNCPACKAGE_CRM_PFJ");

            builder.HasOne(d => d.IdMelraviaNavigation)
                .WithMany(p => p.LjvLgpdPendenciaSyncpackages)
                .HasForeignKey(d => d.IdMelravia)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LJV_LGPD_PENDENCIA_SYNCPACKAGE_TBC_GRUPO_ECONOMICO");
        }
    }
}

/*
 * Maps integration adjustment records onto the LX_STK.STK_ROMANEIO_AJUSTE_INTEGRACAO table for
 * Entity Framework Core. It gives explicit names to the key, each index, each foreign-key
 * constraint and every column. Queries use these column names, so each must match the database
 * exactly. Configure runs when this configuration is applied to the model builder.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class StkRomaneioAjusteIntegracaoMap : IEntityTypeConfiguration<StkRomaneioAjusteIntegracao>
{
    public void Configure(EntityTypeBuilder<StkRomaneioAjusteIntegracao> builder)
    {
        builder.HasKey(e => e.IdRomaneioAjusteIntegracao).HasName("XPK_STK_ROMANEIO_AJUSTE_INTEGRACAO");

        builder.ToTable("STK_ROMANEIO_AJUSTE_INTEGRACAO", "LX_STK");

        builder.HasIndex(e => e.IdFilialPfj, "IX_FK__FK_STK_ROMANEIO_AJUSTE_INTEGR_B29789AA");

        builder.HasIndex(e => e.IdLoja, "IX_FK__FK_STK_ROMANEIO_AJUSTE_INTEGR_B29789BB");

        builder.HasIndex(e => e.IdMelravia, "IX_FK__FK_STK_ROMANEIO_AJUSTE_INTEGR_D1846F61");

        builder.HasIndex(e => e.IdRomaneioAjusteIntegracaoErro, "IX_FK__FK_STK_ROMANEIO_AJUST_754BAACF");

        builder.Property(e => e.IdRomaneioAjusteIntegracao).HasColumnName("ID_ROMANEIO_AJUSTE_INTEGRACAO");
        // The SQL Server datetime type rounds times to roughly 3 milliseconds, so a DateTime read
        // back can differ slightly from the value that was saved.
        builder.Property(e => e.DataHoraInclusao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_HORA_INCLUSAO");
        builder.Property(e => e.DataHoraProcessado)
            .HasColumnType("datetime")
            .HasColumnName("DATA_HORA_PROCESSADO");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
        builder.Property(e => e.IdRomaneioAjusteIntegracaoErro).HasColumnName("ID_ROMANEIO_AJUSTE_INTEGRACAO_ERRO");
        builder.Property(e => e.LxStatusAjusteIntegracao).HasColumnName("LX_STATUS_AJUSTE_INTEGRACAO");
        builder.Property(e => e.OrigemRegistro).HasColumnName("ORIGEM_REGISTRO");
        builder.Property(e => e.SessionIdEnsemble).HasColumnName("SESSION_ID_ENSEMBLE");

        // With ClientSetNull, deleting the principal makes EF set IdFilialPfj to null on
        // dependents loaded in the context. The database constraint itself takes no action, so
        // rows that were not loaded still reference the principal and block the delete.
        builder.HasOne(d => d.IdFilialPfjNavigation).WithMany(p => p.StkRomaneioAjusteIntegracaos)
            .HasForeignKey(d => d.IdFilialPfj)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_STK_ROMANEIO_AJUSTE_INTEGR_B29789AA");

        // IdLoja follows the same ClientSetNull rule: only tracked dependents are set to null, and
        // unloaded rows still referencing the principal stop the delete.
        builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.StkRomaneioAjusteIntegracaos)
            .HasForeignKey(d => d.IdLoja)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_STK_ROMANEIO_AJUSTE_INTEGR_B29789BB");

        // There is no OnDelete call here, so EF Core's default applies: cascade if
        // IdRomaneioAjusteIntegracaoErro is required, and ClientSetNull if it is nullable.
        builder.HasOne(d => d.IdRomaneioAjusteIntegracaoErroNavigation).WithMany(p => p.InverseIdRomaneioAjusteIntegracaoErroNavigation)
            .HasForeignKey(d => d.IdRomaneioAjusteIntegracaoErro)
            .HasConstraintName("FK_STK_ROMANEIO_AJUST_754BAACF");
    }
}

/*
 * Maps the CrmCampanhaAcaoLimitador entity to the LX_CRM.CRM_CAMPANHA_ACAO_LIMITADOR table for
 * Entity Framework Core. It sets the key, three indexes, explicit column names and three
 * foreign-key relationships, and takes effect when this configuration is applied while the model
 * is built.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmCampanhaAcaoLimitadorMap : IEntityTypeConfiguration<CrmCampanhaAcaoLimitador>
{
    public void Configure(EntityTypeBuilder<CrmCampanhaAcaoLimitador> builder)
    {
        builder.HasKey(e => e.IdCampanhaAcaoLimitador).HasName("XPK_CRM_CAMPANHA_ACAO_LIMITADOR");

        builder.ToTable("CRM_CAMPANHA_ACAO_LIMITADOR", "LX_CRM");

        // The three indexes cover the foreign-key columns. IdBeltaro gets no index or relationship
        // here.
        builder.HasIndex(e => e.IdAcaoCampanha, "IX_ID_ACAO_CAMPANHA");

        builder.HasIndex(e => e.IdCarteira, "IX_ID_CARTEIRA");

        builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

        builder.Property(e => e.IdCampanhaAcaoLimitador).HasColumnName("ID_CAMPANHA_ACAO_LIMITADOR");
        builder.Property(e => e.IdAcaoCampanha).HasColumnName("ID_ACAO_CAMPANHA");
        builder.Property(e => e.IdCarteira).HasColumnName("ID_CARTEIRA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
        builder.Property(e => e.QtdLimitada).HasColumnName("QTD_LIMITADA");
        builder.Property(e => e.QtdOriginal).HasColumnName("QTD_ORIGINAL");

        // ClientSetNull makes EF set IdAcaoCampanha to null on tracked dependents when the parent
        // is deleted, and gives the database constraint no cascade.
        builder.HasOne(d => d.IdAcaoCampanhaNavigation).WithMany(p => p.CrmCampanhaAcaoLimitadors)
            .HasForeignKey(d => d.IdAcaoCampanha)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_CAMPANHA_ACAO__333AB71F");

        // With no OnDelete, EF Core's convention applies, so the delete behavior depends on
        // whether IdCarteira is nullable.
        builder.HasOne(d => d.IdCarteiraNavigation).WithMany(p => p.CrmCampanhaAcaoLimitadors)
            .HasForeignKey(d => d.IdCarteira)
            .HasConstraintName("FK_CRM_CAMPANHA_ACAO__1F12CD64");

        builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.CrmCampanhaAcaoLimitadors)
            .HasForeignKey(d => d.IdLoja)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_CAMPANHA_ACAO__AE91385D");
    }
}

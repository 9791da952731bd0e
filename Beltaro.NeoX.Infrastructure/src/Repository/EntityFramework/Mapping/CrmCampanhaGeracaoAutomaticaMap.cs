/*
 * Maps CrmCampanhaGeracaoAutomatica onto table CRM_CAMPANHA_GERACAO_AUTOMATICA in schema LX_CRM,
 * with columns for a start and end date, a list generation date, an action description and a
 * message for the operator. The row shares its key with its campaign: IdCampanha is both the
 * primary key and the foreign key of a one-to-one link, so there is at most one such row per
 * campaign. Two more foreign keys, IdAcaoBase and IdAcaoCampanha, each get an index and their own
 * inverse collection.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmCampanhaGeracaoAutomaticaMap : IEntityTypeConfiguration<CrmCampanhaGeracaoAutomatica>
{
    public void Configure(EntityTypeBuilder<CrmCampanhaGeracaoAutomatica> builder)
    {
        builder.HasKey(e => e.IdCampanha).HasName("XPK_CRM_CAMPANHA_GERACAO_AUTOMATICA");

        builder.ToTable("CRM_CAMPANHA_GERACAO_AUTOMATICA", "LX_CRM");

        builder.HasIndex(e => e.IdAcaoBase, "IX_ID_ACAO_BASE");

        builder.HasIndex(e => e.IdAcaoCampanha, "IX_ID_ACAO_CAMPANHA");

        builder.HasIndex(e => e.IdCampanha, "IX_ID_CAMPANHA");

        // The database never generates this value, because it must equal the key of the linked
        // campaign; callers set it before saving.
        builder.Property(e => e.IdCampanha)
            .ValueGeneratedNever()
            .HasColumnName("ID_CAMPANHA");
        // The dates use the datetime column type instead of the provider's default for DateTime.
        builder.Property(e => e.DataFim)
            .HasColumnType("datetime")
            .HasColumnName("DATA_FIM");
        builder.Property(e => e.DataGeracaoLista)
            .HasColumnType("datetime")
            .HasColumnName("DATA_GERACAO_LISTA");
        builder.Property(e => e.DataInicio)
            .HasColumnType("datetime")
            .HasColumnName("DATA_INICIO");
        // Required and limited to 200 non-Unicode characters, while the operator message below is
        // optional and limited to 250.
        builder.Property(e => e.DescAcaoCampanha)
            .IsRequired()
            .HasMaxLength(200)
            .IsUnicode(false)
            .HasColumnName("DESC_ACAO_CAMPANHA");
        builder.Property(e => e.IdAcaoBase).HasColumnName("ID_ACAO_BASE");
        builder.Property(e => e.IdAcaoCampanha).HasColumnName("ID_ACAO_CAMPANHA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.MsgParaOperador)
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("MSG_PARA_OPERADOR");

        // Each of these two references has a separate inverse collection, which keeps EF from
        // merging them into one relationship.
        builder.HasOne(d => d.IdAcaoBaseNavigation).WithMany(p => p.CrmCampanhaGeracaoAutomaticaIdAcaoBaseNavigations)
            .HasForeignKey(d => d.IdAcaoBase)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_CAMPANHA_GERAC_14366A24");

        // With no OnDelete here, EF's default delete behaviour applies, and that default depends
        // on whether IdAcaoCampanha is nullable.
        builder.HasOne(d => d.IdAcaoCampanhaNavigation).WithMany(p => p.CrmCampanhaGeracaoAutomaticaIdAcaoCampanhaNavigations)
            .HasForeignKey(d => d.IdAcaoCampanha)
            .HasConstraintName("FK_CRM_CAMPANHA_GERAC_2430E503");

        // The type argument to HasForeignKey marks this entity as the dependent side of the
        // one-to-one link.
        builder.HasOne(d => d.IdCampanhaNavigation).WithOne(p => p.CrmCampanhaGeracaoAutomatica)
            .HasForeignKey<CrmCampanhaGeracaoAutomatica>(d => d.IdCampanha)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_CAMPANHA_GERAC_4333CCEF");
    }
}

/*
 * Maps the CrmPfjEndEletronico entity onto the CRM_PFJ_END_ELETRONICO table in LX_CRM for Entity
 * Framework Core. The table stores electronic addresses, each tied to one CrmPfj owner through
 * IdCrmPfj. The table's clustering is moved from the primary key to that owner column.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmPfjEndEletronicoMap : IEntityTypeConfiguration<CrmPfjEndEletronico>
{
    public void Configure(EntityTypeBuilder<CrmPfjEndEletronico> builder)
    {
        // The key is made non-clustered because a SQL Server table can hold only one clustered
        // index, and that slot goes to IdCrmPfj below.
        builder.HasKey(e => e.IdPfjEndEletronico)
            .IsClustered(false)
            .HasName("XPK_CRM_PFJ_END_ELETRONICO");

        builder.ToTable("CRM_PFJ_END_ELETRONICO", "LX_CRM");

        // Clustering on IdCrmPfj stores one owner's addresses together, so loading
        // CrmPfjEndEletronicos for a single owner reads adjacent rows.
        builder.HasIndex(e => e.IdCrmPfj, "IX_CRM_PFJ_END_ELETRONICO_ID_CRM_PFJ").IsClustered();

        builder.HasIndex(e => e.IdCrmPfj, "IX_ID_CRM_PFJ");

        builder.Property(e => e.IdPfjEndEletronico).HasColumnName("ID_PFJ_END_ELETRONICO");
        // The column uses SQL Server's datetime type rather than datetime2, so stored times have
        // coarser precision than a .NET DateTime.
        builder.Property(e => e.DataUltimoAcesso)
            .HasColumnType("datetime")
            .HasColumnName("DATA_ULTIMO_ACESSO");
        // IsRequired gives a NOT NULL column, so saving a null address fails in the database.
        builder.Property(e => e.EnderecoEletronico)
            .IsRequired()
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("ENDERECO_ELETRONICO");
        builder.Property(e => e.IdCrmPfj).HasColumnName("ID_CRM_PFJ");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.LxTipoEndEletronico).HasColumnName("LX_TIPO_END_ELETRONICO");

        builder.HasOne(d => d.IdCrmPfjNavigation).WithMany(p => p.CrmPfjEndEletronicos)
            .HasForeignKey(d => d.IdCrmPfj)
            .HasConstraintName("FK_CRM_PFJ_END_ELETRO_3D504F6D");
    }
}

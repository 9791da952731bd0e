/*
 * Maps CrmContaBandeiraCicloDeVidum to table LX_CRM.CRM_CONTA_BANDEIRA_CICLO_DE_VIDA. It declares
 * the key, a plain index on ID_BANDEIRA_REDE, a unique index on ID_BELTARO, chain and code, and
 * the column names. The chain is the only relationship configured here.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmContaBandeiraCicloDeVidumMap : IEntityTypeConfiguration<Entity.CrmContaBandeiraCicloDeVidum>
{
    public void Configure(EntityTypeBuilder<Entity.CrmContaBandeiraCicloDeVidum> builder)
    {
        builder.HasKey(e => e.IdCicloDeVidaConta)
            .HasName("XPK_CRM_CONTA_BANDEIRA_CICLO_DE_VIDA");

        builder.ToTable("CRM_CONTA_BANDEIRA_CICLO_DE_VIDA", "LX_CRM");

        builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

        // A lifecycle code is unique per ID_BELTARO and chain; the index name keeps its XAK1_ONF
        // prefix as it stands in the database.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdBandeiraRede, e.CodCicloDeVidaConta }, "XAK1_ONF_CONTA_BANDEIRA_CICLO_DE_VIDA")
            .IsUnique();

        builder.Property(e => e.IdCicloDeVidaConta).HasColumnName("ID_CICLO_DE_VIDA_CONTA");
        // No column type is set for ATIVO_INATIVO_PERDIDO, ID_BELTARO or MAX_DIAS, so their SQL
        // types follow the CLR types of the entity properties.
        builder.Property(e => e.AtivoInativoPerdido).HasColumnName("ATIVO_INATIVO_PERDIDO");
        // COD_CICLO_DE_VIDA_CONTA is a NOT NULL varchar(9), so a ten-character code does not fit
        // the column.
        builder.Property(e => e.CodCicloDeVidaConta)
            .IsRequired()
            .HasMaxLength(9)
            .IsUnicode(false)
            .HasColumnName("COD_CICLO_DE_VIDA_CONTA");
        // DESC_CICLO_DE_VIDA is a NOT NULL varchar(100) and is not part of any index.
        builder.Property(e => e.DescCicloDeVida)
            .IsRequired()
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("DESC_CICLO_DE_VIDA");
        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.MaxDias).HasColumnName("MAX_DIAS");

        // Deleting a chain does not cascade to these rows. EF clears IdBandeiraRede only on
        // tracked entities, so any other row that still references the chain makes the database
        // refuse the delete.
        builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.CrmContaBandeiraCicloDeVida)
            .HasForeignKey(d => d.IdBandeiraRede)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_CONTA_BANDEIRA_BA11ACF2");
    }
}

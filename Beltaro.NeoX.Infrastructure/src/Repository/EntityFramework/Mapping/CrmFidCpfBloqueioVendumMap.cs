/*
 * Maps CrmFidCpfBloqueioVendum to LX_CRM.CRM_FID_CPF_BLOQUEIO_VENDA. Each row links a
 * CrmFidCpfBloqueio to an atendimento carga row. Configure sets the key, two non-unique indexes,
 * the column names and both foreign keys with explicit constraint names.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmFidCpfBloqueioVendumMap : IEntityTypeConfiguration<CrmFidCpfBloqueioVendum>
{
    public void Configure(EntityTypeBuilder<CrmFidCpfBloqueioVendum> builder)
    {
        // The entity is CrmFidCpfBloqueioVendum, but the key, table and navigation collections use
        // the Venda spelling.
        builder.HasKey(e => e.IdFidCpfBloqueioVenda).HasName("XPK_CRM_FID_CPF_BLOQUEIO_VENDA");

        builder.ToTable("CRM_FID_CPF_BLOQUEIO_VENDA", "LX_CRM");

        builder.HasIndex(e => e.IdAtendimentoCarga, "IX_ID_ATENDIMENTO_CARGA");

        builder.HasIndex(e => e.IdFidCpfBloqueio, "IX_ID_FID_CPF_BLOQUEIO");

        builder.Property(e => e.IdFidCpfBloqueioVenda).HasColumnName("ID_FID_CPF_BLOQUEIO_VENDA");
        builder.Property(e => e.DataCadastro)
            .HasColumnType("datetime")
            .HasColumnName("DATA_CADASTRO");
        builder.Property(e => e.IdAtendimentoCarga).HasColumnName("ID_ATENDIMENTO_CARGA");
        builder.Property(e => e.IdFidCpfBloqueio).HasColumnName("ID_FID_CPF_BLOQUEIO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        // Both relationships use ClientSetNull, so the database never cascades. Deleting an
        // atendimento carga or block row that still has venda rows fails unless those rows are
        // tracked and their key can be set to null.
        builder.HasOne(d => d.IdAtendimentoCargaNavigation).WithMany(p => p.CrmFidCpfBloqueioVenda)
            .HasForeignKey(d => d.IdAtendimentoCarga)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_FID_CPF_BLOQUE_6F8BBDF8");

        builder.HasOne(d => d.IdFidCpfBloqueioNavigation).WithMany(p => p.CrmFidCpfBloqueioVenda)
            .HasForeignKey(d => d.IdFidCpfBloqueio)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_FID_CPF_BLOQUE_6EEE376F");
    }
}

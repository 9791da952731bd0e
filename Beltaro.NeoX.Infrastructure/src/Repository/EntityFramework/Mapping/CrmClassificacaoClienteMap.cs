/*
 * Maps CrmClassificacaoCliente to table LX_CRM.CRM_CLASSIFICACAO_CLIENTE, with its key, column
 * names, a non-unique index on ID_BANDEIRA_REDE and the link to the chain.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmClassificacaoClienteMap : IEntityTypeConfiguration<Entity.CrmClassificacaoCliente>
{
    public void Configure(EntityTypeBuilder<Entity.CrmClassificacaoCliente> builder)
    {
        builder.HasKey(e => e.IdCrmClassificacaoCliente)
            .HasName("XPK_CRM_CLASSIFICACAO_CLIENTE");

        builder.ToTable("CRM_CLASSIFICACAO_CLIENTE", "LX_CRM");

        builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

        builder.Property(e => e.IdCrmClassificacaoCliente).HasColumnName("ID_CRM_CLASSIFICACAO_CLIENTE");
        // DESC_CLASSIFICACAO_CLIENTE is a NOT NULL varchar(60). No unique index is declared, so
        // two rows with the same ID_BELTARO and chain may carry the same description.
        builder.Property(e => e.DescClassificacaoCliente)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_CLASSIFICACAO_CLIENTE");
        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        // The delete rule does not cascade. EF nulls IdBandeiraRede only on tracked rows, and an
        // untracked row that still references the chain blocks the delete.
        builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.CrmClassificacaoClientes)
            .HasForeignKey(d => d.IdBandeiraRede)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_CLASSIFICACAO__7644C6B7");
    }
}

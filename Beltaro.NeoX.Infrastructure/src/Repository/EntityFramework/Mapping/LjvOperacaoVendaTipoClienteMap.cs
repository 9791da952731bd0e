/*
 * Maps the LjvOperacaoVendaTipoCliente entity onto table LJV_OPERACAO_VENDA_TIPO_CLIENTE in schema
 * LX_LJV. It links a sale operation to the row behind IdCrmTipoCliente through two indexed foreign
 * keys with fixed constraint names.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvOperacaoVendaTipoClienteMap : IEntityTypeConfiguration<LjvOperacaoVendaTipoCliente>
{
    public void Configure(EntityTypeBuilder<LjvOperacaoVendaTipoCliente> builder)
    {
        builder.HasKey(e => e.IdOperacaoVendaTipoCliente).HasName("XPK_LJV_OPERACAO_VENDA_TIPO_CLIENTE");

        builder.ToTable("LJV_OPERACAO_VENDA_TIPO_CLIENTE", "LX_LJV");

        // There is one named index per foreign key column, so queries by either side can use an
        // index.
        builder.HasIndex(e => e.IdCrmTipoCliente, "IX_ID_CRM_TIPO_CLIENTE");

        builder.HasIndex(e => e.IdOperacaoVenda, "IX_ID_OPERACAO_VENDA");

        builder.Property(e => e.IdOperacaoVendaTipoCliente).HasColumnName("ID_OPERACAO_VENDA_TIPO_CLIENTE");
        builder.Property(e => e.IdCrmTipoCliente).HasColumnName("ID_CRM_TIPO_CLIENTE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdOperacaoVenda).HasColumnName("ID_OPERACAO_VENDA");

        // ClientSetNull nulls IdCrmTipoCliente only on tracked rows when the referenced row is
        // deleted; the database constraint does not cascade.
        builder.HasOne(d => d.IdCrmTipoClienteNavigation).WithMany(p => p.LjvOperacaoVendaTipoClientes)
            .HasForeignKey(d => d.IdCrmTipoCliente)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_OPERACAO_VENDA_9D2D9448");

        // No OnDelete is set, so EF Core's default applies, chosen by whether IdOperacaoVenda is
        // nullable.
        builder.HasOne(d => d.IdOperacaoVendaNavigation).WithMany(p => p.LjvOperacaoVendaTipoClientes)
            .HasForeignKey(d => d.IdOperacaoVenda)
            .HasConstraintName("FK_LJV_OPERACAO_VENDA_E0070B7F");
    }
}

/*
 * Maps the CrmCargaLojaVendaVendedor entity onto table LX_CRM.CRM_CARGA_LOJA_VENDA_VENDEDOR for
 * Entity Framework Core. Configure sets the key, an index on each foreign-key column and the
 * column names and money types. It also sets three foreign keys: IdAtendimentoCarga,
 * IdAtendimentoCargaItem and IdCargaLojaVendedor.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmCargaLojaVendaVendedorMap : IEntityTypeConfiguration<CrmCargaLojaVendaVendedor>
{
    public void Configure(EntityTypeBuilder<CrmCargaLojaVendaVendedor> builder)
    {
        builder.HasKey(e => e.IdAtendimentoCargaVendedor).HasName("XPK_CRM_CARGA_LOJA_VENDA_VENDEDOR");

        builder.ToTable("CRM_CARGA_LOJA_VENDA_VENDEDOR", "LX_CRM");

        // These indexes are non-unique and cover the three foreign-key columns, so lookups by any
        // parent avoid a full table scan.
        builder.HasIndex(e => e.IdAtendimentoCarga, "IX_ID_ATENDIMENTO_CARGA");

        builder.HasIndex(e => e.IdAtendimentoCargaItem, "IX_ID_ATENDIMENTO_CARGA_ITEM");

        builder.HasIndex(e => e.IdCargaLojaVendedor, "IX_ID_CARGA_LOJA_VENDEDOR");

        builder.Property(e => e.IdAtendimentoCargaVendedor).HasColumnName("ID_ATENDIMENTO_CARGA_VENDEDOR");
        builder.Property(e => e.IdAtendimentoCarga).HasColumnName("ID_ATENDIMENTO_CARGA");
        builder.Property(e => e.IdAtendimentoCargaItem).HasColumnName("ID_ATENDIMENTO_CARGA_ITEM");
        builder.Property(e => e.IdCargaLojaVendedor).HasColumnName("ID_CARGA_LOJA_VENDEDOR");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // Both amounts use numeric(14, 2), with 12 digits before the point and 2 after. For
        // example, 123456789012.34 fits, but a value of 10^12 or more does not.
        builder.Property(e => e.ValorComissao).HasColumnType("numeric(14, 2)").HasColumnName("VALOR_COMISSAO");
        builder.Property(e => e.ValorVendaVendedor).HasColumnType("numeric(14, 2)").HasColumnName("VALOR_VENDA_VENDEDOR");

        // ClientSetNull is set on this link and on the IdCargaLojaVendedor link. Deleting a
        // tracked principal nulls the key only on dependents the context has loaded.
        builder.HasOne(d => d.IdAtendimentoCargaNavigation).WithMany(p => p.CrmCargaLojaVendaVendedors).HasForeignKey(d => d.IdAtendimentoCarga).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_CRM_CARGA_LOJA_VEN_C1F1C8B0");

        // This link sets no OnDelete, unlike the two around it, so EF Core's convention for the
        // relationship decides its delete behaviour.
        builder.HasOne(d => d.IdAtendimentoCargaItemNavigation).WithMany(p => p.CrmCargaLojaVendaVendedors).HasForeignKey(d => d.IdAtendimentoCargaItem).HasConstraintName("FK_CRM_CARGA_LOJA_VEN_43C6DFCA");

        builder.HasOne(d => d.IdCargaLojaVendedorNavigation).WithMany(p => p.CrmCargaLojaVendaVendedors).HasForeignKey(d => d.IdCargaLojaVendedor).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_CRM_CARGA_LOJA_VEN_BFF61C06");
    }
}

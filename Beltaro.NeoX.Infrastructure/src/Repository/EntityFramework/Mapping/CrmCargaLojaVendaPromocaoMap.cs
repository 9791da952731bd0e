/*
 * Maps the CrmCargaLojaVendaPromocao entity onto table LX_CRM.CRM_CARGA_LOJA_VENDA_PROMOCAO for
 * Entity Framework Core, which calls Configure while building its model. Configure sets the key,
 * three lookup indexes, column names and types, and two foreign keys, on IdAcaoCampanha and on
 * IdAtendimentoCarga.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmCargaLojaVendaPromocaoMap : IEntityTypeConfiguration<CrmCargaLojaVendaPromocao>
{
    public void Configure(EntityTypeBuilder<CrmCargaLojaVendaPromocao> builder)
    {
        // The key and constraint names given here are the ones EF Core uses when it generates
        // migrations and SQL for this table.
        builder.HasKey(e => e.IdAtendimentoCargaPromocao).HasName("XPK_CRM_CARGA_LOJA_VENDA_PROMOCAO");

        builder.ToTable("CRM_CARGA_LOJA_VENDA_PROMOCAO", "LX_CRM");

        // These three indexes are non-unique, so several rows may share a value in each column.
        builder.HasIndex(e => e.IdAcaoCampanha, "IX_ID_ACAO_CAMPANHA");

        builder.HasIndex(e => e.IdAtendimentoCarga, "IX_ID_ATENDIMENTO_CARGA");

        builder.HasIndex(e => e.IdPromocao, "IX_ID_PROMOCAO");

        builder.Property(e => e.IdAtendimentoCargaPromocao).HasColumnName("ID_ATENDIMENTO_CARGA_PROMOCAO");
        builder.Property(e => e.CodigoCupom).IsUnicode(false).HasMaxLength(25).HasColumnName("CODIGO_CUPOM");
        builder.Property(e => e.IdAcaoCampanha).HasColumnName("ID_ACAO_CAMPANHA");
        builder.Property(e => e.IdAtendimentoCarga).HasColumnName("ID_ATENDIMENTO_CARGA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPromocao).HasColumnName("ID_PROMOCAO");
        // numeric(14, 2) holds 12 digits before the point and 2 after, so the largest value is
        // 999999999999.99.
        builder.Property(e => e.ValorDesconto).HasColumnType("numeric(14, 2)").HasColumnName("VALOR_DESCONTO");

        builder.HasOne(d => d.IdAcaoCampanhaNavigation).WithMany(p => p.CrmCargaLojaVendaPromocaos).HasForeignKey(d => d.IdAcaoCampanha).HasConstraintName("FK_CRM_CARGA_LOJA_VEN_C7712EFC");

        // With ClientSetNull, deleting a tracked principal makes EF Core set IdAtendimentoCarga to
        // null on loaded dependents instead of deleting them. The database constraint does no
        // cascading of its own.
        builder.HasOne(d => d.IdAtendimentoCargaNavigation).WithMany(p => p.CrmCargaLojaVendaPromocaos).HasForeignKey(d => d.IdAtendimentoCarga).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_CRM_CARGA_LOJA_VEN_D7A34815");
    }
}

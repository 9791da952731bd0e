/*
 * Maps the payment-condition filter entity onto table LX_LNF.LNF_CONDICAO_PAGAMENTO_FILTRO for EF
 * Core, which runs Configure when this configuration is applied to the model builder. Each row
 * ties one payment condition to filter columns: wholesale client, document type, branch, supplier,
 * IdMelraviaFiltro, store and SKU. Each has its own index, and all except the document type are
 * declared as relationships. Configure sets the key and indexes first, then the columns, and then
 * the foreign keys with their constraint names.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfCondicaoPagamentoFiltroMap : IEntityTypeConfiguration<LnfCondicaoPagamentoFiltro>
{
    public void Configure(EntityTypeBuilder<LnfCondicaoPagamentoFiltro> builder)
    {
        builder.HasKey(e => e.IdCondicaoPagamentoFiltro).HasName("XPK_LNF_CONDICAO_PAGAMENTO_FILTRO");

        builder.ToTable("LNF_CONDICAO_PAGAMENTO_FILTRO", "LX_LNF");

        // These eight indexes are non-unique, one per filter column. IdDocumentoTipo is indexed
        // and mapped but has no relationship below, so the model declares no foreign key for it.
        builder.HasIndex(e => e.IdClienteAtacado, "IX_ID_CLIENTE_ATACADO");

        builder.HasIndex(e => e.IdCondicaoPagamento, "IX_ID_CONDICAO_PAGAMENTO");

        builder.HasIndex(e => e.IdDocumentoTipo, "IX_ID_DOCUMENTO_TIPO");

        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

        builder.HasIndex(e => e.IdFornecedor, "IX_ID_FORNECEDOR");

        builder.HasIndex(e => e.IdMelraviaFiltro, "IX_ID_MELRAVIA_FILTRO");

        builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

        builder.HasIndex(e => e.IdSku, "IX_ID_SKU");

        builder.Property(e => e.IdCondicaoPagamentoFiltro).HasColumnName("ID_CONDICAO_PAGAMENTO_FILTRO");
        // EF Core leaves a property with a SQL default out of the INSERT while it still holds its
        // CLR default. Unset activation and deactivation dates therefore both receive getdate()
        // from the database.
        builder.Property(e => e.DataAtivar)
            .HasColumnType("datetime")
            .HasDefaultValueSql("(getdate())")
            .HasColumnName("DATA_ATIVAR");
        builder.Property(e => e.DataDesativar)
            .HasColumnType("datetime")
            .HasDefaultValueSql("(getdate())")
            .HasColumnName("DATA_DESATIVAR");
        builder.Property(e => e.IdClienteAtacado).HasColumnName("ID_CLIENTE_ATACADO");
        builder.Property(e => e.IdCondicaoPagamento).HasColumnName("ID_CONDICAO_PAGAMENTO");
        builder.Property(e => e.IdDocumentoTipo).HasColumnName("ID_DOCUMENTO_TIPO");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdFornecedor).HasColumnName("ID_FORNECEDOR");
        builder.Property(e => e.IdMelraviaFiltro).HasColumnName("ID_MELRAVIA_FILTRO");
        // Unlike the other identifier columns, IdBeltaro is mapped with no index and no
        // relationship.
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
        builder.Property(e => e.IdSku).HasColumnName("ID_SKU");
        builder.Property(e => e.IndicaPadrao).HasColumnName("INDICA_PADRAO");
        builder.Property(e => e.LxCondPagtoPadraoStatus).HasColumnName("LX_COND_PAGTO_PADRAO_STATUS");

        builder.HasOne(d => d.IdClienteAtacadoNavigation).WithMany(p => p.LnfCondicaoPagamentoFiltros)
            .HasForeignKey(d => d.IdClienteAtacado)
            .HasConstraintName("FK_LNF_CONDICAO_PAGAM_8E319231");

        // Only this link sets ClientSetNull explicitly. Deleting a tracked payment condition nulls
        // IdCondicaoPagamento on tracked filters, and the database constraint governs the rows
        // that are not tracked.
        builder.HasOne(d => d.IdCondicaoPagamentoNavigation).WithMany(p => p.LnfCondicaoPagamentoFiltros)
            .HasForeignKey(d => d.IdCondicaoPagamento)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LNF_CONDICAO_PAGAM_331DF5BD");

        // This and the remaining links use EF Core's default delete behaviour, which depends on
        // whether each foreign key property is nullable.
        builder.HasOne(d => d.IdFilialPfjNavigation).WithMany(p => p.LnfCondicaoPagamentoFiltros)
            .HasForeignKey(d => d.IdFilialPfj)
            .HasConstraintName("FK_LNF_CONDICAO_PAGAM_124ED2EE");

        builder.HasOne(d => d.IdFornecedorNavigation).WithMany(p => p.LnfCondicaoPagamentoFiltros)
            .HasForeignKey(d => d.IdFornecedor)
            .HasConstraintName("FK_LNF_CONDICAO_PAGAM_EF819131");

        builder.HasOne(d => d.IdMelraviaFiltroNavigation).WithMany(p => p.LnfCondicaoPagamentoFiltros)
            .HasForeignKey(d => d.IdMelraviaFiltro)
            .HasConstraintName("FK_LNF_CONDICAO_PAGAM_069D5D0F");

        builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.LnfCondicaoPagamentoFiltros)
            .HasForeignKey(d => d.IdLoja)
            .HasConstraintName("FK_LNF_CONDICAO_PAGAM_AFFBA04E");

        builder.HasOne(d => d.IdSkuNavigation).WithMany(p => p.LnfCondicaoPagamentoFiltros)
            .HasForeignKey(d => d.IdSku)
            .HasConstraintName("FK_LNF_CONDICAO_PAGAM_E9699F51");
    }
}

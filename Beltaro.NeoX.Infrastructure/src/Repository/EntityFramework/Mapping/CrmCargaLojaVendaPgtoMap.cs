/*
 * Maps CrmCargaLojaVendaPgto to LX_CRM.CRM_CARGA_LOJA_VENDA_PGTO for EF Core. Each of the five
 * foreign-key columns gets a named index and a relationship whose principal exposes the collection
 * CrmCargaLojaVendaPgtos. Those relationships link a row to the IdAdmCartao, IdAtendimentoCarga,
 * IdCondicaoPagamento, IdMoedaIndicador and LxIdTipoPgto rows. IdBeltaro is mapped as a plain
 * column, with no index or relationship.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmCargaLojaVendaPgtoMap : IEntityTypeConfiguration<CrmCargaLojaVendaPgto>
{
    public void Configure(EntityTypeBuilder<CrmCargaLojaVendaPgto> builder)
    {
        builder.HasKey(e => e.IdAtendimentoCargaPgto).HasName("XPK_CRM_CARGA_LOJA_VENDA_PGTO");

        builder.ToTable("CRM_CARGA_LOJA_VENDA_PGTO", "LX_CRM");

        builder.HasIndex(e => e.IdAdmCartao, "IX_ID_ADM_CARTAO");

        builder.HasIndex(e => e.IdAtendimentoCarga, "IX_ID_ATENDIMENTO_CARGA");

        builder.HasIndex(e => e.IdCondicaoPagamento, "IX_ID_CONDICAO_PAGAMENTO");

        builder.HasIndex(e => e.IdMoedaIndicador, "IX_ID_MOEDA_INDICADOR");

        builder.HasIndex(e => e.LxIdTipoPgto, "IX_LX_ID_TIPO_PGTO");

        // Column names are spelled out because they are upper snake case, unlike the Pascal-case
        // property names EF Core would use by default.
        builder.Property(e => e.IdAtendimentoCargaPgto).HasColumnName("ID_ATENDIMENTO_CARGA_PGTO");
        builder.Property(e => e.IdAdmCartao).HasColumnName("ID_ADM_CARTAO");
        builder.Property(e => e.IdAtendimentoCarga).HasColumnName("ID_ATENDIMENTO_CARGA");
        builder.Property(e => e.IdCondicaoPagamento).HasColumnName("ID_CONDICAO_PAGAMENTO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdMoedaIndicador).HasColumnName("ID_MOEDA_INDICADOR");
        builder.Property(e => e.LxIdTipoPgto).HasColumnName("LX_ID_TIPO_PGTO");
        builder.Property(e => e.Parcela).HasColumnName("PARCELA");
        builder.Property(e => e.PrazoEmDias).HasColumnName("PRAZO_EM_DIAS");
        builder.Property(e => e.QtdParcelas).HasColumnName("QTD_PARCELAS");
        // Valor is stored with two decimal places and at most twelve digits before the point.
        builder.Property(e => e.Valor)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR");

        // With no OnDelete set, EF Core derives the delete behaviour from whether IdAdmCartao is
        // nullable, and the same holds for every link here except the carga one.
        builder.HasOne(d => d.IdAdmCartaoNavigation).WithMany(p => p.CrmCargaLojaVendaPgtos)
            .HasForeignKey(d => d.IdAdmCartao)
            .HasConstraintName("FK_CRM_CARGA_LOJA_VEN_A7E9299A");

        // ClientSetNull means that deleting a tracked carga nulls IdAtendimentoCarga on the
        // payments EF Core has loaded, while the database constraint does not cascade.
        builder.HasOne(d => d.IdAtendimentoCargaNavigation).WithMany(p => p.CrmCargaLojaVendaPgtos)
            .HasForeignKey(d => d.IdAtendimentoCarga)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_CARGA_LOJA_VEN_53DDBF4C");

        builder.HasOne(d => d.IdCondicaoPagamentoNavigation).WithMany(p => p.CrmCargaLojaVendaPgtos)
            .HasForeignKey(d => d.IdCondicaoPagamento)
            .HasConstraintName("FK_CRM_CARGA_LOJA_VEN_F1312373");

        builder.HasOne(d => d.IdMoedaIndicadorNavigation).WithMany(p => p.CrmCargaLojaVendaPgtos)
            .HasForeignKey(d => d.IdMoedaIndicador)
            .HasConstraintName("FK_CRM_CARGA_LOJA_VEN_5EA33EA0");

        builder.HasOne(d => d.LxIdTipoPgtoNavigation).WithMany(p => p.CrmCargaLojaVendaPgtos)
            .HasForeignKey(d => d.LxIdTipoPgto)
            .HasConstraintName("FK_CRM_CARGA_LOJA_VEN_1EFA17D3");
    }
}

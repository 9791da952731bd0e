/*
 * Maps the CrmCargaLojaVendum entity onto the LX_CRM.CRM_CARGA_LOJA_VENDA table for Entity
 * Framework Core, which calls Configure once while it builds the model. The mapping sets the key,
 * the indexes, each column's name and SQL type, and ten relationships to other entities. Index and
 * constraint names are given explicitly, so the model lines up with an existing schema. Nothing
 * here runs per query: a change takes effect in the model and in any migration generated from it.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmCargaLojaVendumMap : IEntityTypeConfiguration<CrmCargaLojaVendum>
{
    public void Configure(EntityTypeBuilder<CrmCargaLojaVendum> builder)
    {
        // The primary key is declared nonclustered because SQL Server allows one clustered index
        // per table, and that slot goes to the unique composite below. EF Core still uses
        // IdAtendimentoCarga to identify and track each row.
        builder.HasKey(e => e.IdAtendimentoCarga).HasName("XPK_CRM_CARGA_LOJA_VENDA").IsClustered(false);

        builder.ToTable("CRM_CARGA_LOJA_VENDA", "LX_CRM");

        // There is one single-column index per foreign key column. Each index has an explicit
        // name, so the model refers to these exact index names rather than to names EF would
        // derive from table and column.
        builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

        builder.HasIndex(e => e.IdCrmPfj, "IX_ID_CRM_PFJ");

        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

        builder.HasIndex(e => e.IdGerentePeriodo, "IX_ID_GERENTE_PERIODO");

        builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA");

        builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

        builder.HasIndex(e => e.IdMotivoDevolucao, "IX_ID_MOTIVO_DEVOLUCAO");

        builder.HasIndex(e => e.IdOperacaoVenda, "IX_ID_OPERACAO_VENDA");

        builder.HasIndex(e => e.IdOperadorCaixa, "IX_ID_OPERADOR_CAIXA");

        builder.HasIndex(e => e.IdTabPreco, "IX_ID_TAB_PRECO");

        // This composite is the table's unique clustered index. A second row with the same
        // IdBeltaro, DataAtendimento, IdLoja and NumeroAtendimento fails on insert, so an import
        // has to update an existing row rather than add it again.
        builder.HasIndex(e => new { e.IdBeltaro, e.DataAtendimento, e.IdLoja, e.NumeroAtendimento }, "XAK_1_CRM_CARGA_LOJA_VENDA")
            .IsUnique()
            .IsClustered();

        // These two nonclustered indexes both start with IdBeltaro and IdMelravia. They serve
        // lookups filtered by customer and by store within a group.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdMelravia, e.IdCrmPfj }, "XIE_1_CRM_CARGA_LOJA_VENDA");

        builder.HasIndex(e => new { e.IdBeltaro, e.IdMelravia, e.IdLoja }, "XIE_2_CRM_CARGA_LOJA_VENDA");

        builder.Property(e => e.IdAtendimentoCarga)
            .HasColumnName("ID_ATENDIMENTO_CARGA");

        builder.Property(e => e.AtendimentoPorIntegracao)
            .HasColumnName("ATENDIMENTO_POR_INTEGRACAO");

        // The column is varchar(19) and non-Unicode, so only characters in the column's code page
        // are stored, and a value longer than 19 characters fails on save.
        builder.Property(e => e.CnpjCpf)
            .HasMaxLength(19)
            .IsUnicode(false)
            .HasColumnName("CNPJ_CPF");

        // The column type is datetime, not datetime2, so a DateTime before 1753, including
        // DateTime.MinValue, fails on save. Times are rounded to steps of about 3 ms.
        builder.Property(e => e.DataAtendimento)
            .HasColumnType("datetime")
            .HasColumnName("DATA_ATENDIMENTO");

        builder.Property(e => e.DataAtualizacao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_ATUALIZACAO");

        // The column is char(5) and required. Because it is fixed-length, SQL Server pads a
        // shorter value with trailing spaces, so in C# a value saved as 9:30 reads back as "9:30 "
        // with one space. HoraInicio below behaves the same way.
        builder.Property(e => e.HoraFim)
            .IsRequired()
            .HasMaxLength(5)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("HORA_FIM");

        builder.Property(e => e.HoraInicio)
            .IsRequired()
            .HasMaxLength(5)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("HORA_INICIO");

        builder.Property(e => e.IdBandeiraRede)
            .HasColumnName("ID_BANDEIRA_REDE");

        builder.Property(e => e.IdCrmPfj)
            .HasColumnName("ID_CRM_PFJ");

        builder.Property(e => e.IdFilialPfj)
            .HasColumnName("ID_FILIAL_PFJ");

        builder.Property(e => e.IdGerentePeriodo)
            .HasColumnName("ID_GERENTE_PERIODO");

        builder.Property(e => e.IdMelravia)
            .HasColumnName("ID_MELRAVIA");

        builder.Property(e => e.IdBeltaro)
            .HasColumnName("ID_BELTARO");

        builder.Property(e => e.IdLoja)
            .HasColumnName("ID_LOJA");

        builder.Property(e => e.IdMotivoDevolucao)
            .HasColumnName("ID_MOTIVO_DEVOLUCAO");

        builder.Property(e => e.IdOperacaoVenda)
            .HasColumnName("ID_OPERACAO_VENDA");

        builder.Property(e => e.IdOperadorCaixa)
            .HasColumnName("ID_OPERADOR_CAIXA");

        builder.Property(e => e.IdTabPreco)
            .HasColumnName("ID_TAB_PRECO");

        builder.Property(e => e.LxOrigemAtendimento)
            .HasColumnName("LX_ORIGEM_ATENDIMENTO");

        builder.Property(e => e.LxTipoAtendimento)
            .HasColumnName("LX_TIPO_ATENDIMENTO");

        // The column is a required varchar(20) and is one of the four columns of the unique
        // composite. A null value, or a value repeated for the same IdBeltaro, DataAtendimento and
        // IdLoja, therefore fails on save.
        builder.Property(e => e.NumeroAtendimento)
            .IsRequired()
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("NUMERO_ATENDIMENTO");

        builder.Property(e => e.QtdeMercadoriaServico)
            .HasColumnName("QTDE_MERCADORIA_SERVICO");

        builder.Property(e => e.Terminal)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("TERMINAL");

        // All eight money columns are numeric(14, 2), with up to 12 digits before the point and 2
        // after. The largest value that fits is 999999999999.99, and anything larger fails on
        // save.
        builder.Property(e => e.ValorAcrescimoSubtotal)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_ACRESCIMO_SUBTOTAL");

        builder.Property(e => e.ValorDescontoSubtotal)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_DESCONTO_SUBTOTAL");

        builder.Property(e => e.ValorImpostoAgregado)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_IMPOSTO_AGREGADO");

        builder.Property(e => e.ValorItensPedido)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_ITENS_PEDIDO");

        builder.Property(e => e.ValorItensRecebimento)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_ITENS_RECEBIMENTO");

        builder.Property(e => e.ValorItensValePresente)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_ITENS_VALE_PRESENTE");

        builder.Property(e => e.ValorMercadoriaServico)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_MERCADORIA_SERVICO");

        builder.Property(e => e.ValorTotal)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_TOTAL");

        // With ClientSetNull, deleting a tracked principal makes EF null IdBandeiraRede on tracked
        // dependents in memory, and the database does no cascade. Untracked rows that still
        // reference the principal make the delete fail at the foreign key. IdFilialPfj, IdMelravia
        // and IdLoja behave the same way.
        builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.CrmCargaLojaVenda)
            .HasForeignKey(d => d.IdBandeiraRede)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_CARGA_LOJA_VEN_BB8E77AB");

        // No OnDelete is set here, so EF's convention decides: ClientSetNull if IdCrmPfj is
        // nullable, Cascade if it is required. The same holds for every relationship below that
        // has no OnDelete.
        builder.HasOne(d => d.IdCrmPfjNavigation).WithMany(p => p.CrmCargaLojaVenda)
            .HasForeignKey(d => d.IdCrmPfj)
            .HasConstraintName("FK_CRM_CARGA_LOJA_VEN_6E80A587");

        builder.HasOne(d => d.IdFilialPfjNavigation).WithMany(p => p.CrmCargaLojaVenda)
            .HasForeignKey(d => d.IdFilialPfj)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_CARGA_LOJA_VEN_22A71E8D");

        // This relationship and the one on IdOperadorCaixa each name their own inverse collection,
        // so the principal side keeps the rows reached through each foreign key in separate lists.
        builder.HasOne(d => d.IdGerentePeriodoNavigation).WithMany(p => p.CrmCargaLojaVendumIdGerentePeriodoNavigations)
            .HasForeignKey(d => d.IdGerentePeriodo)
            .HasConstraintName("FK_CRM_CARGA_LOJA_VEN_836672D5");

        builder.HasOne(d => d.IdMelraviaNavigation).WithMany(p => p.CrmCargaLojaVenda)
            .HasForeignKey(d => d.IdMelravia)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_CARGA_LOJA_VEN_87226E40");

        builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.CrmCargaLojaVenda)
            .HasForeignKey(d => d.IdLoja)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_CARGA_LOJA_VEN_462BFBA1");

        builder.HasOne(d => d.IdMotivoDevolucaoNavigation).WithMany(p => p.CrmCargaLojaVenda)
            .HasForeignKey(d => d.IdMotivoDevolucao)
            .HasConstraintName("FK_CRM_CARGA_LOJA_VEN_B804B87C");

        builder.HasOne(d => d.IdOperacaoVendaNavigation).WithMany(p => p.CrmCargaLojaVenda)
            .HasForeignKey(d => d.IdOperacaoVenda)
            .HasConstraintName("FK_CRM_CARGA_LOJA_VEN_757628DC");

        builder.HasOne(d => d.IdOperadorCaixaNavigation).WithMany(p => p.CrmCargaLojaVendumIdOperadorCaixaNavigations)
            .HasForeignKey(d => d.IdOperadorCaixa)
            .HasConstraintName("FK_CRM_CARGA_LOJA_VEN_72A7727F");

        // Each HasConstraintName fixes the foreign key's name so that EF refers to the constraint
        // by exactly that name. Changing the string makes a generated migration rename the
        // constraint.
        builder.HasOne(d => d.IdTabPrecoNavigation).WithMany(p => p.CrmCargaLojaVenda)
            .HasForeignKey(d => d.IdTabPreco)
            .HasConstraintName("FK_CRM_CARGA_LOJA_VEN_0E2CD200");
    }
}

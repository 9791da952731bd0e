/*
 * Maps the order entity onto table LJV_PEDIDO in schema LX_LJV, setting column names, types, text
 * lengths and database-side defaults. Several columns carry SQL default expressions, which change
 * what EF sends when a new order is inserted. The ID is assigned by the application, and the order
 * is the principal side of the one-to-one list mapping in LjvPedidoListumMap. The relationships at
 * the end tie IdCrmPfj, IdFilialPfj, IdMelravia, IdLoja and PrdTabelaPrecoIdTabPreco to their
 * related entities.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvPedidoMap : IEntityTypeConfiguration<LjvPedido>
{
    public void Configure(EntityTypeBuilder<LjvPedido> builder)
    {
        builder.HasKey(e => e.IdPedido).HasName("XPK_LJV_PEDIDO");

        builder.ToTable("LJV_PEDIDO", "LX_LJV");

        // Assigned by the application; the list row reuses this same value as its own key.
        builder.Property(e => e.IdPedido)
            .ValueGeneratedNever()
            .HasColumnName("ID_PEDIDO");
        // With a SQL default, EF leaves this column out of the INSERT while the property still
        // holds its CLR default, so the database writes 0; later updates send the value normally.
        builder.Property(e => e.AtualizadoCancelamentoOms)
            .HasDefaultValueSql("((0))")
            .HasColumnName("ATUALIZADO_CANCELAMENTO_OMS");
        builder.Property(e => e.AtualizadoOms).HasColumnName("ATUALIZADO_OMS");
        builder.Property(e => e.AtualizadoPdv).HasColumnName("ATUALIZADO_PDV");
        builder.Property(e => e.ChannelId)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("CHANNEL_ID");
        builder.Property(e => e.CnpjIntermediador)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("CNPJ_INTERMEDIADOR");
        builder.Property(e => e.CodLoja)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("COD_LOJA");
        builder.Property(e => e.CpfCnpj)
            .HasMaxLength(19)
            .IsUnicode(false)
            .HasColumnName("CPF_CNPJ");
        builder.Property(e => e.DataAtualizacaoStatus)
            .HasColumnType("datetime")
            .HasColumnName("DATA_ATUALIZACAO_STATUS");
        builder.Property(e => e.DataPedido)
            .HasColumnType("datetime")
            .HasColumnName("DATA_PEDIDO");
        builder.Property(e => e.DataRequisicaoPdv)
            .HasColumnType("datetime")
            .HasColumnName("DATA_REQUISICAO_PDV");
        builder.Property(e => e.DocCliente)
            .HasMaxLength(19)
            .IsUnicode(false)
            .HasColumnName("DOC_CLIENTE");
        builder.Property(e => e.IdCrmPfj).HasColumnName("ID_CRM_PFJ");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
        builder.Property(e => e.IdMotivoCancelamento).HasColumnName("ID_MOTIVO_CANCELAMENTO");
        builder.Property(e => e.IdMotivoDesconto).HasColumnName("ID_MOTIVO_DESCONTO");
        builder.Property(e => e.IdTerminal).HasColumnName("ID_TERMINAL");
        builder.Property(e => e.IndicaEncerrado).HasColumnName("INDICA_ENCERRADO");
        builder.Property(e => e.IndicaPronto).HasColumnName("INDICA_PRONTO");
        // Same default rule: an unset origin is stored as 2. If the property is a non-nullable
        // number, an explicit 0 also counts as unset, so assigning 0 still stores 2.
        builder.Property(e => e.LxPedidoOrigem)
            .HasDefaultValueSql("((2))")
            .HasColumnName("LX_PEDIDO_ORIGEM");
        // New orders start with status 1 unless a non-default value is set before the first save.
        builder.Property(e => e.LxStatusPedido)
            .HasDefaultValueSql("((1))")
            .HasColumnName("LX_STATUS_PEDIDO");
        builder.Property(e => e.LxTipoEntrega).HasColumnName("LX_TIPO_ENTREGA");
        builder.Property(e => e.LxTipoPedido)
            .HasDefaultValueSql("((1))")
            .HasColumnName("LX_TIPO_PEDIDO");
        builder.Property(e => e.NomeClienteVarejo)
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("NOME_CLIENTE_VAREJO");
        builder.Property(e => e.NumeroPedido)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("NUMERO_PEDIDO");
        builder.Property(e => e.PrdTabelaPrecoIdTabPreco).HasColumnName("PRD_TABELA_PRECO_ID_TAB_PRECO");
        // numeric(10, 3) holds up to 7 digits before the point and 3 after, for example
        // 1234567.125.
        builder.Property(e => e.QtdeEntregarTotal)
            .HasColumnType("numeric(10, 3)")
            .HasColumnName("QTDE_ENTREGAR_TOTAL");
        builder.Property(e => e.QtdeLiquidaTotal)
            .HasColumnType("numeric(10, 3)")
            .HasColumnName("QTDE_LIQUIDA_TOTAL");
        // Money columns use numeric(14, 2), allowing up to 12 integer digits and 2 decimals, and
        // the database writes 0 on insert when they are left unset.
        builder.Property(e => e.ValorDesconto)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_DESCONTO");
        builder.Property(e => e.ValorTotalBruto)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_TOTAL_BRUTO");
        builder.Property(e => e.ValorTotalLiquido)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_TOTAL_LIQUIDO");
        // No OnDelete is set here, so EF conventions pick the delete behaviour from whether
        // IdCrmPfj is nullable; the same holds for IdFilialPfj and the price-table key below.
        builder.HasOne(d => d.IdCrmPfjNavigation).WithMany(p => p.LjvPedidos)
            .HasForeignKey(d => d.IdCrmPfj)
            .HasConstraintName("FK_LJV_PEDIDO_23C2FD37");
        builder.HasOne(d => d.IdFilialPfjNavigation).WithMany(p => p.LjvPedidos)
            .HasForeignKey(d => d.IdFilialPfj)
            .HasConstraintName("FK_LJV_PEDIDO_38FBF261");
        // ClientSetNull nulls IdMelravia only on tracked orders; the database does not cascade, so
        // deleting a referenced group fails while orders still point to it.
        builder.HasOne(d => d.IdMelraviaNavigation).WithMany(p => p.LjvPedidos)
            .HasForeignKey(d => d.IdMelravia)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_PEDIDO_7B1F3824");
        // As with the group relationship above, the database rejects deleting a store that orders
        // still reference.
        builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.LjvPedidos)
            .HasForeignKey(d => d.IdLoja)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_PEDIDO_23A0932A");
        builder.HasOne(d => d.PrdTabelaPrecoIdTabPrecoNavigation).WithMany(p => p.LjvPedidos)
            .HasForeignKey(d => d.PrdTabelaPrecoIdTabPreco)
            .HasConstraintName("FK_LX_LJV.LJV_PEDIDO_LX_PRD.PRD_TABELA_PRECO_PRD_TABELA_PRECO_ID_TAB_PRECO");
    }
}

/*
 * Configures how Entity Framework Core maps CrmFidLancamento to the LX_CRM.CRM_FID_LANCAMENTO
 * table: the key, column names and store types, one named index per foreign-key column, and eleven
 * relationships. EF Core runs Configure while it builds the model and then caches that model, so
 * any change here affects every query and save that uses the entity. The key, index and constraint
 * names matter only to schema that EF creates or migrates; queries find columns through
 * HasColumnName.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmFidLancamentoMap : IEntityTypeConfiguration<CrmFidLancamento>
{
    public void Configure(EntityTypeBuilder<CrmFidLancamento> builder)
    {
        // Single-column primary key; XPK_CRM_FID_LANCAMENTO names the constraint, not a column.
        builder.HasKey(e => e.IdFidLancamento).HasName("XPK_CRM_FID_LANCAMENTO");

        builder.ToTable("CRM_FID_LANCAMENTO", "LX_CRM");

        // Every indexed column in this block is also a foreign key configured at the end of the
        // method. The indexes are non-unique, so many entries may share the same value.
        builder.HasIndex(e => e.IdAtendimentoCarga, "IX_ID_ATENDIMENTO_CARGA");

        builder.HasIndex(e => e.IdClienteFidelidade, "IX_ID_CLIENTE_FIDELIDADE");

        builder.HasIndex(e => e.IdFidLancamentoOriginal, "IX_ID_FID_LANCAMENTO_ORIGINAL");

        builder.HasIndex(e => e.IdFidPrograma, "IX_ID_FID_PROGRAMA");

        builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

        builder.HasIndex(e => e.IdParceiroPrograma, "IX_ID_PARCEIRO_PROGRAMA");

        builder.HasIndex(e => e.IdPedidoResgateBrinde, "IX_ID_PEDIDO_RESGATE_BRINDE");

        builder.HasIndex(e => e.IdTipoLancamento, "IX_ID_TIPO_LANCAMENTO");

        builder.HasIndex(e => e.IdTransferenciaDeParceiro, "IX_ID_TRANSFERENCIA_DE_PARCEIRO");

        builder.HasIndex(e => e.IdTransferenciaParaParceiro, "IX_ID_TRANSFERENCIA_PARA_PARCEIRO");

        builder.HasIndex(e => e.IdVendedor, "IX_ID_VENDEDOR");

        builder.Property(e => e.IdFidLancamento).HasColumnName("ID_FID_LANCAMENTO");
        // HasMaxLength together with IsUnicode(false) maps a string to varchar(n), so CODIGO_LOJA
        // becomes varchar(20). Characters outside the database code page won't round-trip.
        builder.Property(e => e.CodigoLoja)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("CODIGO_LOJA");
        builder.Property(e => e.CodigoRede)
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("CODIGO_REDE");
        builder.Property(e => e.CodigoVendedor)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("CODIGO_VENDEDOR");
        // SQL Server datetime is precise to about 3 ms and starts at year 1753, so DateTime values
        // are rounded on save and DateTime.MinValue can't be stored.
        builder.Property(e => e.DataLancamento)
            .HasColumnType("datetime")
            .HasColumnName("DATA_LANCAMENTO");
        builder.Property(e => e.DataMovimento)
            .HasColumnType("datetime")
            .HasColumnName("DATA_MOVIMENTO");
        builder.Property(e => e.DescricaoTransacaoParceiro)
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("DESCRICAO_TRANSACAO_PARCEIRO");
        builder.Property(e => e.IdAtendimentoCarga).HasColumnName("ID_ATENDIMENTO_CARGA");
        builder.Property(e => e.IdClienteFidelidade).HasColumnName("ID_CLIENTE_FIDELIDADE");
        builder.Property(e => e.IdFidLancamentoOriginal).HasColumnName("ID_FID_LANCAMENTO_ORIGINAL");
        builder.Property(e => e.IdFidPrograma).HasColumnName("ID_FID_PROGRAMA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
        builder.Property(e => e.IdParceiroPrograma).HasColumnName("ID_PARCEIRO_PROGRAMA");
        builder.Property(e => e.IdPedidoResgateBrinde).HasColumnName("ID_PEDIDO_RESGATE_BRINDE");
        builder.Property(e => e.IdTipoLancamento).HasColumnName("ID_TIPO_LANCAMENTO");
        builder.Property(e => e.IdTransferenciaDeParceiro).HasColumnName("ID_TRANSFERENCIA_DE_PARCEIRO");
        builder.Property(e => e.IdTransferenciaParaParceiro).HasColumnName("ID_TRANSFERENCIA_PARA_PARCEIRO");
        builder.Property(e => e.IdVendedor).HasColumnName("ID_VENDEDOR");
        builder.Property(e => e.NumeroTransacaoParceiro)
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasColumnName("NUMERO_TRANSACAO_PARCEIRO");
        // Observacao is the only string marked required, so its column is NOT NULL. Saving an
        // entry with a null Observacao fails, while an empty string is accepted.
        builder.Property(e => e.Observacao)
            .IsRequired()
            .HasMaxLength(500)
            .IsUnicode(false)
            .HasColumnName("OBSERVACAO");
        // These point columns have no explicit column type, so their store type follows the CLR
        // type of each property.
        builder.Property(e => e.PontosAtualizados).HasColumnName("PONTOS_ATUALIZADOS");
        builder.Property(e => e.PontosNoLancamento).HasColumnName("PONTOS_NO_LANCAMENTO");
        builder.Property(e => e.Terminal)
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasColumnName("TERMINAL");
        builder.Property(e => e.Ticket)
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasColumnName("TICKET");
        // numeric(14, 2) holds up to 12 digits before the decimal point and 2 after. For example,
        // 10.456 is stored as 10.46.
        builder.Property(e => e.ValorPagoTicket)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_PAGO_TICKET");

        // Relationships without OnDelete keep EF Core's default behavior. That default cascades
        // when the foreign key is non-nullable; otherwise EF nulls the key on tracked dependents.
        builder.HasOne(d => d.IdAtendimentoCargaNavigation).WithMany(p => p.CrmFidLancamentos)
            .HasForeignKey(d => d.IdAtendimentoCarga)
            .HasConstraintName("FK_CRM_FID_LANCAMENTO_2DE11DF5");

        // ClientSetNull leaves the database constraint without a cascade. EF nulls
        // IdClienteFidelidade only on tracked entries, and the constraint rejects deleting a
        // principal that untracked rows still reference. IdFidPrograma and IdTipoLancamento below
        // follow the same rule.
        builder.HasOne(d => d.IdClienteFidelidadeNavigation).WithMany(p => p.CrmFidLancamentos)
            .HasForeignKey(d => d.IdClienteFidelidade)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_FID_LANCAMENTO_C9DBEF09");

        // On this relationship the principal lists its dependents through
        // InverseIdFidLancamentoOriginalNavigation rather than through CrmFidLancamentos.
        builder.HasOne(d => d.IdFidLancamentoOriginalNavigation).WithMany(p => p.InverseIdFidLancamentoOriginalNavigation)
            .HasForeignKey(d => d.IdFidLancamentoOriginal)
            .HasConstraintName("FK_CRM_FID_LANCAMENTO_DABDA5C2");

        builder.HasOne(d => d.IdFidProgramaNavigation).WithMany(p => p.CrmFidLancamentos)
            .HasForeignKey(d => d.IdFidPrograma)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_FID_LANCAMENTO_D336F6FE");

        builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.CrmFidLancamentos)
            .HasForeignKey(d => d.IdLoja)
            .HasConstraintName("FK_CRM_FID_LANCAMENTO_EB7B644B");

        builder.HasOne(d => d.IdParceiroProgramaNavigation).WithMany(p => p.CrmFidLancamentos)
            .HasForeignKey(d => d.IdParceiroPrograma)
            .HasConstraintName("FK_CRM_FID_LANCAMENTO_252A48CB");

        builder.HasOne(d => d.IdPedidoResgateBrindeNavigation).WithMany(p => p.CrmFidLancamentos)
            .HasForeignKey(d => d.IdPedidoResgateBrinde)
            .HasConstraintName("FK_CRM_FID_LANCAMENTO_B780F9EA");

        builder.HasOne(d => d.IdTipoLancamentoNavigation).WithMany(p => p.CrmFidLancamentos)
            .HasForeignKey(d => d.IdTipoLancamento)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_FID_LANCAMENTO_FF511883");

        // IdTransferenciaDeParceiro and IdTransferenciaParaParceiro are two separate
        // relationships, each with its own foreign-key constraint.
        builder.HasOne(d => d.IdTransferenciaDeParceiroNavigation).WithMany(p => p.CrmFidLancamentos)
            .HasForeignKey(d => d.IdTransferenciaDeParceiro)
            .HasConstraintName("FK_CRM_FID_LANCAMENTO_FED4DC54");

        builder.HasOne(d => d.IdTransferenciaParaParceiroNavigation).WithMany(p => p.CrmFidLancamentos)
            .HasForeignKey(d => d.IdTransferenciaParaParceiro)
            .HasConstraintName("FK_CRM_FID_LANCAMENTO_A0235287");

        builder.HasOne(d => d.IdVendedorNavigation).WithMany(p => p.CrmFidLancamentos)
            .HasForeignKey(d => d.IdVendedor)
            .HasConstraintName("FK_CRM_FID_LANCAMENTO_3F06AB7C");
    }
}

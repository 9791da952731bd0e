/*
 * Maps the LjvPedidoEntrega entity onto the LJV_PEDIDO_ENTREGA table in the LX_LJV schema for
 * Entity Framework Core. It sets column names, string and decimal storage, database defaults and
 * three foreign-key relationships. EF Core calls Configure while building the model, and the
 * result drives both queries and the SQL generated for inserts and updates.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvPedidoEntregaMap : IEntityTypeConfiguration<LjvPedidoEntrega>
{
    public void Configure(EntityTypeBuilder<LjvPedidoEntrega> builder)
    {
        builder.HasKey(e => e.IdPedidoEntrega).HasName("XPK_LJV_PEDIDO_ENTREGA");

        builder.ToTable("LJV_PEDIDO_ENTREGA", "LX_LJV");

        // ValueGeneratedNever means neither EF nor the database creates this key, so the caller
        // must set IdPedidoEntrega before the insert.
        builder.Property(e => e.IdPedidoEntrega)
            .ValueGeneratedNever()
            .HasColumnName("ID_PEDIDO_ENTREGA");
        builder.Property(e => e.AtualizadoOms).HasColumnName("ATUALIZADO_OMS");
        // IsUnicode(false) maps the property to a varchar column on SQL Server, and the database
        // rejects text longer than 20 characters on save.
        builder.Property(e => e.CodPedidoExterno)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("COD_PEDIDO_EXTERNO");
        // numeric(14, 2) allows 12 digits before the point and 2 after, so 10.555 is rounded to
        // 10.56. EF Core leaves the column out of an insert while the property holds its CLR
        // default, and the database then fills in 0.
        builder.Property(e => e.DescontoFrete)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("DESCONTO_FRETE")
            .HasDefaultValueSql("((0))");
        builder.Property(e => e.IdEnderecoCobranca).HasColumnName("ID_ENDERECO_COBRANCA");
        builder.Property(e => e.IdEnderecoEntrega).HasColumnName("ID_ENDERECO_ENTREGA");
        builder.Property(e => e.IdFulfillment)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("ID_FULFILLMENT");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLocation)
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasColumnName("ID_LOCATION");
        builder.Property(e => e.IdPedido).HasColumnName("ID_PEDIDO");
        builder.Property(e => e.IdSeqEntrega).HasColumnName("ID_SEQ_ENTREGA");
        builder.Property(e => e.IdTransportadoraExterno)
            .HasMaxLength(120)
            .IsUnicode(false)
            .HasColumnName("ID_TRANSPORTADORA_EXTERNO");
        builder.Property(e => e.LxTipoEntrega).HasColumnName("LX_TIPO_ENTREGA");
        builder.Property(e => e.MensagemCartao)
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("MENSAGEM_CARTAO");
        builder.Property(e => e.ObsEntrega)
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("OBS_ENTREGA");
        // With no maximum length, this non-Unicode column maps to varchar(max) on SQL Server.
        builder.Property(e => e.OpcaoEntrega)
            .IsUnicode(false)
            .HasColumnName("OPCAO_ENTREGA");
        // IsRequired makes the column NOT NULL, so saving a row with a null PeriodoEntrega fails.
        builder.Property(e => e.PeriodoEntrega)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("PERIODO_ENTREGA");
        // Peso keeps three decimal places, so 1.2345 is stored as 1.235.
        builder.Property(e => e.Peso)
            .HasColumnType("numeric(14, 3)")
            .HasColumnName("PESO")
            .HasDefaultValueSql("((0))");
        builder.Property(e => e.TaxaManuseio)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("TAXA_MANUSEIO")
            .HasDefaultValueSql("((0))");
        builder.Property(e => e.ValorFrete)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_FRETE")
            .HasDefaultValueSql("((0))");
        builder.Property(e => e.ValorSeguro)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_SEGURO")
            .HasDefaultValueSql("((0))");
        builder.Property(e => e.Volume).HasColumnName("VOLUME");

        // The two address relationships set no OnDelete, so EF Core picks their delete behavior by
        // convention from whether each foreign key is required. Each one has its own inverse
        // collection, which keeps them as two separate relationships.
        builder.HasOne(d => d.IdEnderecoCobrancaNavigation).WithMany(p => p.LjvPedidoEntregaIdEnderecoCobrancaNavigations)
            .HasForeignKey(d => d.IdEnderecoCobranca)
            .HasConstraintName("FK_LJV_PEDIDO_ENTREGA_D9F7CDD9");

        builder.HasOne(d => d.IdEnderecoEntregaNavigation).WithMany(p => p.LjvPedidoEntregaIdEnderecoEntregaNavigations)
            .HasForeignKey(d => d.IdEnderecoEntrega)
            .HasConstraintName("FK_LJV_PEDIDO_ENTREGA_813B2478");

        // With ClientSetNull, EF nulls IdPedido only on dependents it is tracking. The database
        // constraint does not cascade, so untracked rows that still point at the deleted pedido
        // make the delete fail.
        builder.HasOne(d => d.IdPedidoNavigation).WithMany(p => p.LjvPedidoEntregas)
            .HasForeignKey(d => d.IdPedido)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_PEDIDO_ENTREGA_029DFE28");
    }
}

/*
 * Maps LojaVendaParcelaLog onto LOJA_VENDA_PARCELAS_LOG and pins each property to a named column
 * with an explicit SQL type where one is given. Each payment field appears twice, as a plain
 * column and a _NOVO column of the same type. A unique index allows only one log row per
 * installment at a given DataLog.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Mapping;

public class LojaVendaParcelaLogMap : IEntityTypeConfiguration<LojaVendaParcelaLog>
{
    public void Configure(EntityTypeBuilder<LojaVendaParcelaLog> builder)
    {
        builder.ToTable("LOJA_VENDA_PARCELAS_LOG");

        builder.HasKey(e => e.Id)
            .HasName("XPKLOJA_VENDA_PARCELAS_LOG");

        // No value generation is configured here, so how Id gets filled follows EF Core
        // conventions for its CLR type.
        builder.Property(e => e.Id)
            .HasColumnName("ID");

        // char(n) columns are fixed width, so a five-character CodigoFilial in char(6) is stored
        // with one trailing space.
        builder.Property(e => e.CodigoFilial)
            .HasColumnName("CODIGO_FILIAL")
            .HasColumnType("char(6)")
            .IsRequired();

        builder.Property(e => e.LancamentoCaixa)
            .HasColumnName("LANCAMENTO_CAIXA")
            .HasColumnType("char(7)")
            .IsRequired();

        builder.Property(e => e.Terminal)
            .HasColumnName("TERMINAL")
            .HasColumnType("char(3)")
            .IsRequired();

        builder.Property(e => e.Parcela)
            .HasColumnName("PARCELA")
            .HasColumnType("char(2)")
            .IsRequired();

        builder.Property(e => e.Ticket)
            .HasColumnName("TICKET")
            .HasColumnType("char(8)")
            .IsRequired();

        // DataVenda and DataLog have no column type set, so their SQL type comes from the
        // provider's default mapping for the CLR type.
        builder.Property(e => e.DataVenda)
            .HasColumnName("DATA_VENDA")
            .IsRequired();

        builder.Property(e => e.DataLog)
            .HasColumnName("DATA_LOG")
            .IsRequired();

        builder.Property(e => e.Tipo)
            .HasColumnName("TIPO")
            .HasColumnType("varchar(15)")
            .IsRequired();

        builder.Property(e => e.Usuario)
            .HasColumnName("USUARIO")
            .HasColumnType("varchar(150)")
            .IsRequired();

        builder.Property(e => e.MotivoAlteracao)
            .HasColumnName("MOTIVO_ALTERACAO")
            .HasColumnType("varchar(150)")
            .IsRequired();

        // Starting here, payment columns have no IsRequired, except ALTERACAO_EFETIVADA. They are
        // nullable wherever the CLR type allows null.
        builder.Property(e => e.CodigoAdministradora)
            .HasColumnName("CODIGO_ADMINISTRADORA")
            .HasColumnType("char(2)");

        builder.Property(e => e.TipoPgto)
            .HasColumnName("TIPO_PGTO")
            .HasColumnType("char(1)");

        // numeric(14,2) allows at most 12 digits before the point and 2 after, so 123456789012.34
        // fits but a 13-digit integer part does not.
        builder.Property(e => e.Valor)
            .HasColumnName("VALOR")
            .HasColumnType("numeric(14,2)");

        builder.Property(e => e.NumeroTitulo)
            .HasColumnName("NUMERO_TITULO")
            .HasColumnType("varchar(128)");

        builder.Property(e => e.NumeroAprovacaoCartao)
            .HasColumnName("NUMERO_APROVACAO_CARTAO")
            .HasColumnType("varchar(128)");

        builder.Property(e => e.ParcelasCartao)
            .HasColumnName("PARCELAS_CARTAO");

        builder.Property(e => e.ValorCancelado)
            .HasColumnName("VALOR_CANCELADO")
            .HasColumnType("numeric(14,2)");

        builder.Property(e => e.CodigoAdministradoraNovo)
            .HasColumnName("CODIGO_ADMINISTRADORA_NOVO")
            .HasColumnType("char(2)");

        builder.Property(e => e.TipoPgtoNovo)
            .HasColumnName("TIPO_PGTO_NOVO")
            .HasColumnType("char(1)");

        builder.Property(e => e.ValorNovo)
            .HasColumnName("VALOR_NOVO")
            .HasColumnType("numeric(14,2)");

        builder.Property(e => e.NumeroTituloNovo)
            .HasColumnName("NUMERO_TITULO_NOVO")
            .HasColumnType("varchar(128)");

        builder.Property(e => e.NumeroAprovacaoCartaoNovo)
            .HasColumnName("NUMERO_APROVACAO_CARTAO_NOVO")
            .HasColumnType("varchar(128)");

        builder.Property(e => e.ParcelasCartaoNovo)
            .HasColumnName("PARCELAS_CARTAO_NOVO");

        builder.Property(e => e.ValorCanceladoNovo)
            .HasColumnName("VALOR_CANCELADO_NOVO")
            .HasColumnType("numeric(14,2)");

        // A value still at its CLR default is left out of the INSERT and the column default
        // applies instead. Since that default is false, both paths store false.
        builder.Property(e => e.AlteracaoEfetivada)
            .HasColumnName("ALTERACAO_EFETIVADA")
            .HasDefaultValue(false)
            .IsRequired();

        builder.Property(e => e.IdAtendimentoPgto)
            .HasColumnName("ID_ATENDIMENTO_PGTO")
            .HasColumnType("bigint");

        // This column is int, while ID_ATENDIMENTO_PGTO is bigint, so values written here must fit
        // in 32 bits.
        builder.Property(e => e.IdAtendimentoPgtoAlteracao)
            .HasColumnName("ID_ATENDIMENTO_PGTO_ALTERACAO")
            .HasColumnType("int");

        // Two log rows for the same terminal, cash entry, branch and installment must differ in
        // DataLog. Inserting a row that matches on all five columns fails at SaveChanges with a
        // DbUpdateException.
        builder.HasIndex(e => new { e.Terminal, e.LancamentoCaixa, e.CodigoFilial, e.Parcela, e.DataLog })
            .HasDatabaseName("XIE1_LOJA_VENDA_PARCELAS_LOG")
            .IsUnique();
    }
}

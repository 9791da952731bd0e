/*
 * Maps the Venda entity onto the SQL Server table VENDAS for Entity Framework Core. It sets a
 * named non-clustered primary key on Pedido, declares the table's triggers and adds ten named
 * secondary indexes, each with fill factor 90. It then fixes each column's name, length, padding
 * and SQL type, and ends with one read-only computed column. EF Core calls Configure once while it
 * builds the model for a context that applies this configuration. The settings only shape the SQL
 * that EF generates and the schema that migrations create; nothing here checks values in memory
 * before they are saved.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Mapping
{
    /// <summary>
    /// Holds no state, so any number of instances configure the model the same way.
    /// </summary>
    public class VendaMap : IEntityTypeConfiguration<Venda>
    {
        /// <summary>
        /// Each fluent call sets metadata on the same entity type builder, so the order of the
        /// calls does not change the resulting model.
        /// </summary>
        public void Configure(EntityTypeBuilder<Venda> builder)
        {
            // The explicit constraint name and the non-clustered flag make migrations produce a
            // key that matches the existing table; without them EF would assume its default name
            // PK_VENDAS and a clustered key.
            builder.HasKey(e => e.Pedido)
                .IsClustered(false)
                .HasName("XPKVENDAS");


            // Declaring the triggers makes EF Core stop using a bare OUTPUT clause when it saves
            // rows, because SQL Server rejects that clause on tables with enabled triggers;
            // without this block, inserts and updates on VENDAS fail at SaveChanges. EF does not
            // create these triggers.
            builder.ToTable("VENDAS", tb =>
            {
                tb.HasTrigger("LXI_VENDAS");
                tb.HasTrigger("LXUDT_VENDAS");
                tb.HasTrigger("LXU_VENDAS");
            });


            // Column order matters: this index serves filters on Romaneio alone or on Romaneio and
            // Filial together, but not on Filial alone. Fill factor 90 leaves about 10% free space
            // in each leaf page when the index is built or rebuilt.
            builder.HasIndex(e => new { e.Romaneio, e.Filial }, "XIE10VENDAS")
                .HasFillFactor(90);

            builder.HasIndex(e => e.ClienteAtacado, "XIE1VENDAS")
                .HasFillFactor(90);

            builder.HasIndex(e => e.Representante, "XIE2VENDAS")
                .HasFillFactor(90);

            builder.HasIndex(e => e.Colecao, "XIE3VENDAS")
                .HasFillFactor(90);

            // The indexed column is the decimal total TotQtdeEntregar, so queries that filter or
            // sort on it can seek instead of scanning the table.
            builder.HasIndex(e => e.TotQtdeEntregar, "XIE4VENDAS")
                .HasFillFactor(90);

            builder.HasIndex(e => e.Aprovacao, "XIE5VENDAS")
                .HasFillFactor(90);

            builder.HasIndex(e => e.TipoRateio, "XIE6VENDAS")
                .HasFillFactor(90);

            builder.HasIndex(e => e.Emissao, "XIE7VENDAS")
                .HasFillFactor(90);

            builder.HasIndex(e => e.NaturezaSaida, "XIE8VENDAS")
                .HasFillFactor(90);

            // This index has the same leading column as XIE1VENDAS, so lookups on ClienteAtacado
            // alone can use either index, while filters on both columns use this one.
            builder.HasIndex(e => new { e.ClienteAtacado, e.Aprovacao }, "XIE9VENDAS")
                .HasFillFactor(90);


            // IsUnicode(false) with IsFixedLength gives char(12). SQL Server pads shorter values
            // with spaces, so "123" is read back as "123" followed by nine spaces. SQL equality
            // ignores trailing spaces, but string comparison in C# does not, which also affects
            // key lookups in tracked entities.
            builder.Property<string>(e => e.Pedido)
                .HasColumnName("PEDIDO")
                .HasMaxLength(12)
                .IsUnicode(false)
                .IsFixedLength();


            builder.Property<string>(e => e.Romaneio)
                .HasColumnName("ROMANEIO")
                .HasMaxLength(8)
                .IsUnicode(false)
                .IsFixedLength();


            builder.Property<string>(e => e.Colecao)
                .HasColumnName("COLECAO")
                .HasMaxLength(6)
                .IsUnicode(false)
                .IsFixedLength();


            // Same char(12) shape as Pedido, but nullable, so rows may have no external order
            // number.
            builder.Property<string?>(e => e.PedidoExterno)
                .HasColumnName("PEDIDO_EXTERNO")
                .HasMaxLength(12)
                .IsUnicode(false)
                .IsFixedLength();


            // The SQL datetime type has a narrower range than DateTime and stores time only to
            // about 1/300 of a second, so saved values can come back slightly rounded.
            builder.Property<DateTime?>(e => e.DataEnvio)
                .HasColumnName("DATA_ENVIO")
                .HasColumnType("datetime");


            builder.Property<string>(e => e.CodigoTabPreco)
                .HasColumnName("CODIGO_TAB_PRECO")
                .HasMaxLength(2)
                .IsUnicode(false)
                .IsFixedLength();


            builder.Property<string>(e => e.Tipo)
                .HasColumnName("TIPO")
                .HasMaxLength(25)
                .IsUnicode(false)
                .IsFixedLength();


            builder.Property<DateTime?>(e => e.DataRecebimento)
                .HasColumnName("DATA_RECEBIMENTO")
                .HasColumnType("datetime");


            builder.Property<string>(e => e.CondicaoPgto)
                .HasColumnName("CONDICAO_PGTO")
                .HasMaxLength(3)
                .IsUnicode(false)
                .IsFixedLength();


            // No IsFixedLength here, so this is varchar(25) and comes back without padding, unlike
            // the char columns.
            builder.Property<string?>(e => e.Filial)
                .HasColumnName("FILIAL")
                .HasMaxLength(25)
                .IsUnicode(false);


            builder.Property<string?>(e => e.ClienteAtacado)
                .HasColumnName("CLIENTE_ATACADO")
                .HasMaxLength(25)
                .IsUnicode(false);


            builder.Property<string?>(e => e.Transportadora)
                .HasColumnName("TRANSPORTADORA")
                .HasMaxLength(25)
                .IsUnicode(false);


            // char(6) required column; padding applies on read just as for Pedido.
            builder.Property<string>(e => e.Moeda)
                .HasColumnName("MOEDA")
                .HasMaxLength(6)
                .IsUnicode(false)
                .IsFixedLength();


            builder.Property<string?>(e => e.Representante)
                .HasColumnName("REPRESENTANTE")
                .HasMaxLength(25)
                .IsUnicode(false);


            // numeric(8, 5) allows 3 digits before the point and 5 after. For example, 12.345678
            // is stored as 12.34568, while 1000 does not fit and makes the save fail.
            builder.Property<decimal?>(e => e.Comissao)
                .HasColumnName("COMISSAO")
                .HasColumnType("numeric(8, 5)");


            builder.Property<string?>(e => e.Gerente)
                .HasColumnName("GERENTE")
                .HasMaxLength(25)
                .IsUnicode(false);


            builder.Property<decimal?>(e => e.ComissaoGerente)
                .HasColumnName("COMISSAO_GERENTE")
                .HasColumnType("numeric(8, 5)");


            builder.Property<DateTime?>(e => e.Emissao)
                .HasColumnName("EMISSAO")
                .HasColumnType("datetime");


            builder.Property<DateTime?>(e => e.Cadastramento)
                .HasColumnName("CADASTRAMENTO")
                .HasColumnType("datetime");


            builder.Property<string?>(e => e.PedidoCliente)
                .HasColumnName("PEDIDO_CLIENTE")
                .HasMaxLength(25)
                .IsUnicode(false);


            // numeric(15, 3) allows 12 integer digits and 3 decimal places; the same shape is used
            // for every quantity total below.
            builder.Property<decimal?>(e => e.TotQtdeOriginal)
                .HasColumnName("TOT_QTDE_ORIGINAL")
                .HasColumnType("numeric(15, 3)");


            builder.Property<decimal?>(e => e.TotQtdeEntregue)
                .HasColumnName("TOT_QTDE_ENTREGUE")
                .HasColumnType("numeric(15, 3)");


            builder.Property<decimal?>(e => e.TotQtdeEmbalada)
                .HasColumnName("TOT_QTDE_EMBALADA")
                .HasColumnType("numeric(15, 3)");


            builder.Property<decimal?>(e => e.TotQtdeDevolvida)
                .HasColumnName("TOT_QTDE_DEVOLVIDA")
                .HasColumnType("numeric(15, 3)");


            builder.Property<decimal?>(e => e.TotQtdeCancelada)
                .HasColumnName("TOT_QTDE_CANCELADA")
                .HasColumnType("numeric(15, 3)");


            builder.Property<decimal?>(e => e.TotQtdeEntregar)
                .HasColumnName("TOT_QTDE_ENTREGAR")
                .HasColumnType("numeric(15, 3)");


            // numeric(17, 5) allows 12 integer digits and 5 decimal places; the value totals below
            // use it.
            builder.Property<decimal?>(e => e.TotValorOriginal)
                .HasColumnName("TOT_VALOR_ORIGINAL")
                .HasColumnType("numeric(17, 5)");


            builder.Property<decimal?>(e => e.TotValorEntregue)
                .HasColumnName("TOT_VALOR_ENTREGUE")
                .HasColumnType("numeric(17, 5)");


            builder.Property<decimal?>(e => e.TotValorCancelado)
                .HasColumnName("TOT_VALOR_CANCELADO")
                .HasColumnType("numeric(17, 5)");


            builder.Property<decimal?>(e => e.TotValorDevolvido)
                .HasColumnName("TOT_VALOR_DEVOLVIDO")
                .HasColumnType("numeric(17, 5)");


            builder.Property<decimal?>(e => e.TotValorEntregar)
                .HasColumnName("TOT_VALOR_ENTREGAR")
                .HasColumnType("numeric(17, 5)");


            // numeric(14, 2) allows 12 integer digits and rounds to cents, for example 10.125 is
            // stored as 10.13.
            builder.Property<decimal?>(e => e.Desconto)
                .HasColumnName("DESCONTO")
                .HasColumnType("numeric(14, 2)");


            builder.Property<decimal?>(e => e.Encargo)
                .HasColumnName("ENCARGO")
                .HasColumnType("numeric(14, 2)");


            builder.Property<decimal?>(e => e.ValorIpi)
                .HasColumnName("VALOR_IPI")
                .HasColumnType("numeric(14, 2)");


            // numeric(13, 10) leaves only 3 integer digits: 12.5 fits, but 1000 exceeds the
            // precision and the save fails.
            builder.Property<decimal?>(e => e.PorcentagemAcerto)
                .HasColumnName("PORCENTAGEM_ACERTO")
                .HasColumnType("numeric(13, 10)");


            // A non-nullable bool maps by convention to a bit NOT NULL column, so the property
            // always has a value.
            builder.Property<bool>(e => e.CtrlMultEntregas)
                .HasColumnName("CTRL_MULT_ENTREGAS");


            // byte? maps to nullable tinyint, which holds 0 to 255.
            builder.Property<byte?>(e => e.EntregaCif)
                .HasColumnName("ENTREGA_CIF");


            builder.Property<decimal?>(e => e.EntregaAceitavel)
                .HasColumnName("ENTREGA_ACEITAVEL")
                .HasColumnType("numeric(8, 5)");


            builder.Property<int?>(e => e.Prioridade)
                .HasColumnName("PRIORIDADE");


            // char(1) holds a single code character; any longer value is rejected or truncated by
            // the server depending on its settings, because EF does not check the length.
            builder.Property<string>(e => e.Status)
                .HasColumnName("STATUS")
                .HasMaxLength(1)
                .IsUnicode(false)
                .IsFixedLength();


            builder.Property<bool>(e => e.AceitaJuntarPed)
                .HasColumnName("ACEITA_JUNTAR_PED");


            // Nullable char(1), indexed by XIE5VENDAS and XIE9VENDAS.
            builder.Property<string?>(e => e.Aprovacao)
                .HasColumnName("APROVACAO")
                .HasMaxLength(1)
                .IsUnicode(false)
                .IsFixedLength();


            builder.Property<string?>(e => e.AprovadoPor)
                .HasColumnName("APROVADO_POR")
                .HasMaxLength(25)
                .IsUnicode(false);


            builder.Property<bool>(e => e.Conferido)
                .HasColumnName("CONFERIDO");


            builder.Property<string?>(e => e.ConferidoPor)
                .HasColumnName("CONFERIDO_POR")
                .HasMaxLength(25)
                .IsUnicode(false);


            builder.Property<string?>(e => e.TabelaFilha)
                .HasColumnName("TABELA_FILHA")
                .HasMaxLength(18)
                .IsUnicode(false)
                .IsFixedLength();


            // The legacy text type cannot be compared with = or sorted on in SQL Server, so LINQ
            // equality or OrderBy on Obs fails when translated; LIKE and null checks still work.
            builder.Property<string?>(e => e.Obs)
                .HasColumnName("OBS")
                .HasColumnType("text");


            // The four DescontoSobre columns share numeric(8, 2), so each allows up to 999999.99.
            builder.Property<decimal?>(e => e.DescontoSobre1)
                .HasColumnName("DESCONTO_SOBRE_1")
                .HasColumnType("numeric(8, 2)");


            builder.Property<decimal?>(e => e.DescontoSobre2)
                .HasColumnName("DESCONTO_SOBRE_2")
                .HasColumnType("numeric(8, 2)");


            builder.Property<decimal?>(e => e.DescontoSobre3)
                .HasColumnName("DESCONTO_SOBRE_3")
                .HasColumnType("numeric(8, 2)");


            builder.Property<decimal?>(e => e.DescontoSobre4)
                .HasColumnName("DESCONTO_SOBRE_4")
                .HasColumnType("numeric(8, 2)");


            builder.Property<decimal?>(e => e.TotBrutoEntregue)
                .HasColumnName("TOT_BRUTO_ENTREGUE")
                .HasColumnType("numeric(17, 5)");


            // numeric(3, 0) holds whole numbers from -999 to 999; a fractional decimal such as 1.6
            // is rounded to 2 on save.
            builder.Property<decimal>(e => e.AceitaPecasPequenas)
                .HasColumnName("ACEITA_PECAS_PEQUENAS")
                .HasColumnType("numeric(3, 0)");


            builder.Property<decimal>(e => e.AceitaPecasComCorte)
                .HasColumnName("ACEITA_PECAS_COM_CORTE")
                .HasColumnType("numeric(3, 0)");


            builder.Property<bool>(e => e.FreteCortesia)
                .HasColumnName("FRETE_CORTESIA");


            // char(2) nullable; a one-character value comes back with one trailing space.
            builder.Property<string?>(e => e.TipoFrete)
                .HasColumnName("TIPO_FRETE")
                .HasMaxLength(2)
                .IsUnicode(false)
                .IsFixedLength();


            builder.Property<string?>(e => e.CodigoLocalEntrega)
                .HasColumnName("CODIGO_LOCAL_ENTREGA")
                .HasMaxLength(5)
                .IsUnicode(false)
                .IsFixedLength();


            builder.Property<DateTime?>(e => e.DataParaTransferencia)
                .HasColumnName("DATA_PARA_TRANSFERENCIA")
                .HasColumnType("datetime");


            builder.Property<string?>(e => e.Promotor)
                .HasColumnName("PROMOTOR")
                .HasMaxLength(25)
                .IsUnicode(false);


            builder.Property<DateTime?>(e => e.DataFaturamentoRelativo)
                .HasColumnName("DATA_FATURAMENTO_RELATIVO")
                .HasColumnType("datetime");


            builder.Property<decimal?>(e => e.TotQtdeEntregueTerc)
                .HasColumnName("TOT_QTDE_ENTREGUE_TERC")
                .HasColumnType("numeric(15, 3)");


            builder.Property<decimal?>(e => e.TotValorEntregueTerc)
                .HasColumnName("TOT_VALOR_ENTREGUE_TERC")
                .HasColumnType("numeric(17, 5)");


            builder.Property<decimal?>(e => e.Recargo)
                .HasColumnName("RECARGO")
                .HasColumnType("numeric(14, 2)");


            // Nullable bit gives three states: true, false or no value.
            builder.Property<bool?>(e => e.IndicaTransferencia)
                .HasColumnName("INDICA_TRANSFERENCIA")
                .HasColumnType("bit");


            // Same numeric(14, 2) shape as the other money columns.
            builder.Property<decimal?>(e => e.TotEntregueMoedaPadrao)
                .HasColumnName("TOT_ENTREGUE_MOEDA_PADRAO")
                .HasColumnType("numeric(14, 2)");


            // int? with no type override maps to a nullable int column.
            builder.Property<int?>(e => e.IndicaLocalSeparacao)
                .HasColumnName("INDICA_LOCAL_SEPARACAO");


            builder.Property<string?>(e => e.PedidoVendaOrigem)
                .HasColumnName("PEDIDO_VENDA_ORIGEM")
                .HasMaxLength(12)
                .IsUnicode(false)
                .IsFixedLength();


            builder.Property<bool>(e => e.ExpedicaoCompletoPedido)
                .HasColumnName("EXPEDICAO_COMPLETO_PEDIDO");


            builder.Property<bool>(e => e.ExpedicaoCompletoPack)
                .HasColumnName("EXPEDICAO_COMPLETO_PACK");


            builder.Property<bool>(e => e.ExpedicaoCompletoTamanhos)
                .HasColumnName("EXPEDICAO_COMPLETO_TAMANHOS");


            builder.Property<bool>(e => e.ExpedicaoCompletoCor)
                .HasColumnName("EXPEDICAO_COMPLETO_COR");


            builder.Property<bool>(e => e.ExpedicaoCompletoCoordenado)
                .HasColumnName("EXPEDICAO_COMPLETO_COORDENADO");


            builder.Property<bool>(e => e.ExpedicaoCompletoCartela)
                .HasColumnName("EXPEDICAO_COMPLETO_CARTELA");


            // No range is enforced on these percentage integers; any int value is stored.
            builder.Property<int?>(e => e.ExpedicaoPorcentagemMaior)
                .HasColumnName("EXPEDICAO_PORCENTAGEM_MAIOR");


            builder.Property<int?>(e => e.ExpedicaoPorcentagemMinima)
                .HasColumnName("EXPEDICAO_PORCENTAGEM_MINIMA");


            builder.Property<int?>(e => e.ExpedicaoPorcentagemTipo)
                .HasColumnName("EXPEDICAO_PORCENTAGEM_TIPO");


            builder.Property<bool>(e => e.MultiDescontoAcumular)
                .HasColumnName("MULTI_DESCONTO_ACUMULAR");


            // char(8) nullable; padding applies on read as for the other fixed-length columns.
            builder.Property<string?>(e => e.TipoCaixa)
                .HasColumnName("TIPO_CAIXA")
                .HasMaxLength(8)
                .IsUnicode(false)
                .IsFixedLength();


            builder.Property<string?>(e => e.FilialDigitacao)
                .HasColumnName("FILIAL_DIGITACAO")
                .HasMaxLength(25)
                .IsUnicode(false);


            // Required char(2), so this column always holds a value, and a one-digit value comes
            // back padded with one space.
            builder.Property<string>(e => e.NumeroEntrega)
                .HasColumnName("NUMERO_ENTREGA")
                .HasMaxLength(2)
                .IsUnicode(false)
                .IsFixedLength();


            builder.Property<string?>(e => e.PeriodoPcp)
                .HasColumnName("PERIODO_PCP")
                .HasMaxLength(25)
                .IsUnicode(false);


            builder.Property<string?>(e => e.NomeCliforEntrega)
                .HasColumnName("NOME_CLIFOR_ENTREGA")
                .HasMaxLength(25)
                .IsUnicode(false);


            // Indexed by XIE6VENDAS; tinyint limits the values to 0 to 255.
            builder.Property<byte?>(e => e.TipoRateio)
                .HasColumnName("TIPO_RATEIO");


            builder.Property<bool>(e => e.ExpedicaoNaoJuntarProdutoCaixa)
                .HasColumnName("EXPEDICAO_NAO_JUNTAR_PRODUTO_CAIXA");


            builder.Property<string?>(e => e.TranspRedespacho)
                .HasColumnName("TRANSP_REDESPACHO")
                .HasMaxLength(25)
                .IsUnicode(false);


            // varchar(200), the longest bounded text column in this table.
            builder.Property<string?>(e => e.ObsTransporte)
                .HasColumnName("OBS_TRANSPORTE")
                .HasMaxLength(200)
                .IsUnicode(false);


            builder.Property<decimal?>(e => e.DescontoBruto)
                .HasColumnName("DESCONTO_BRUTO")
                .HasColumnType("numeric(14, 2)");


            // The four DescontoBruto columns use numeric(8, 2), unlike the numeric(14, 2)
            // DescontoBruto total above them.
            builder.Property<decimal?>(e => e.DescontoBruto1)
                .HasColumnName("DESCONTO_BRUTO_1")
                .HasColumnType("numeric(8, 2)");


            builder.Property<decimal?>(e => e.DescontoBruto2)
                .HasColumnName("DESCONTO_BRUTO_2")
                .HasColumnType("numeric(8, 2)");


            builder.Property<decimal?>(e => e.DescontoBruto3)
                .HasColumnName("DESCONTO_BRUTO_3")
                .HasColumnType("numeric(8, 2)");


            builder.Property<decimal?>(e => e.DescontoBruto4)
                .HasColumnName("DESCONTO_BRUTO_4")
                .HasColumnType("numeric(8, 2)");


            builder.Property<decimal?>(e => e.DescontoEncargoItem)
                .HasColumnName("DESCONTO_ENCARGO_ITEM")
                .HasColumnType("numeric(8, 5)");


            builder.Property<bool>(e => e.ExpedicaoCompletoFaixas)
                .HasColumnName("EXPEDICAO_COMPLETO_FAIXAS");


            // Percentage columns share numeric(13, 10), so each is limited to three integer
            // digits.
            builder.Property<decimal?>(e => e.PorcDesconto)
                .HasColumnName("PORC_DESCONTO")
                .HasColumnType("numeric(13, 10)");


            builder.Property<decimal?>(e => e.PorcDescontoBruto)
                .HasColumnName("PORC_DESCONTO_BRUTO")
                .HasColumnType("numeric(13, 10)");


            builder.Property<decimal?>(e => e.PorcDescontoCondPgto)
                .HasColumnName("PORC_DESCONTO_COND_PGTO")
                .HasColumnType("numeric(13, 10)");


            builder.Property<bool>(e => e.PorcDescontoDigitado)
                .HasColumnName("PORC_DESCONTO_DIGITADO");


            builder.Property<decimal?>(e => e.PorcEncargo)
                .HasColumnName("PORC_ENCARGO")
                .HasColumnType("numeric(13, 10)");


            builder.Property<decimal?>(e => e.DescontoCondPgto)
                .HasColumnName("DESCONTO_COND_PGTO")
                .HasColumnType("numeric(14, 2)");


            // char(7), required and indexed by XIE8VENDAS; filters on this column are compared
            // against padded stored values.
            builder.Property<string>(e => e.NaturezaSaida)
                .HasColumnName("NATUREZA_SAIDA")
                .HasMaxLength(7)
                .IsUnicode(false)
                .IsFixedLength();


            builder.Property<bool>(e => e.ImprimirEnderecoCobranca)
                .HasColumnName("IMPRIMIR_ENDERECO_COBRANCA");


            builder.Property<bool>(e => e.CobrarMoedaPadrao)
                .HasColumnName("COBRAR_MOEDA_PADRAO");


            builder.Property<decimal?>(e => e.ExpedicaoPorcAdequacao)
                .HasColumnName("EXPEDICAO_PORC_ADEQUACAO")
                .HasColumnType("numeric(13, 10)");


            // short? maps to smallint, which holds -32768 to 32767.
            builder.Property<short?>(e => e.ExpedicaoQtdeAdequacao)
                .HasColumnName("EXPEDICAO_QTDE_ADEQUACAO");


            builder.Property<bool>(e => e.ExpedicaoAdequacaoCor)
                .HasColumnName("EXPEDICAO_ADEQUACAO_COR");


            builder.Property<bool>(e => e.ExpedicaoAdequacaoTamanho)
                .HasColumnName("EXPEDICAO_ADEQUACAO_TAMANHO");


            // char(5) nullable, while Agencia below is varchar(20) and so is not padded.
            builder.Property<string?>(e => e.Banco)
                .HasColumnName("BANCO")
                .HasMaxLength(5)
                .IsUnicode(false)
                .IsFixedLength();


            builder.Property<string?>(e => e.Agencia)
                .HasColumnName("AGENCIA")
                .HasMaxLength(20)
                .IsUnicode(false);


            builder.Property<decimal?>(e => e.ComissaoValor)
                .HasColumnName("COMISSAO_VALOR")
                .HasColumnType("numeric(14, 2)");


            builder.Property<decimal?>(e => e.ComissaoValorGerente)
                .HasColumnName("COMISSAO_VALOR_GERENTE")
                .HasColumnType("numeric(14, 2)");


            builder.Property<decimal?>(e => e.ValorAntecipacao)
                .HasColumnName("VALOR_ANTECIPACAO")
                .HasColumnType("numeric(14, 2)");


            builder.Property<decimal?>(e => e.ValorSubItens)
                .HasColumnName("VALOR_SUB_ITENS")
                .HasColumnType("numeric(14, 2)");


            // char(12), the same shape as Pedido, so the two columns can be compared without
            // length or padding differences.
            builder.Property<string?>(e => e.PedidoConferencia)
                .HasColumnName("PEDIDO_CONFERENCIA")
                .HasMaxLength(12)
                .IsUnicode(false)
                .IsFixedLength();


            // Required char(1) indicator.
            builder.Property<string>(e => e.IndicadorVenda)
                .HasColumnName("INDICADOR_VENDA")
                .HasMaxLength(1)
                .IsUnicode(false)
                .IsFixedLength();


            builder.Property<string?>(e => e.CodLicenciado)
                .HasColumnName("COD_LICENCIADO")
                .HasMaxLength(6)
                .IsUnicode(false)
                .IsFixedLength();


            builder.Property<bool>(e => e.EnviaCliente)
                .HasColumnName("ENVIA_CLIENTE");


            builder.Property<string?>(e => e.TabPrecoServico)
                .HasColumnName("TAB_PRECO_SERVICO")
                .HasMaxLength(6)
                .IsUnicode(false)
                .IsFixedLength();


            // varchar(14); not fixed length, so no padding on read.
            builder.Property<string?>(e => e.CodigoClienteVarejo)
                .HasColumnName("CODIGO_CLIENTE_VAREJO")
                .HasMaxLength(14)
                .IsUnicode(false);


            // Read-only column computed by SQL Server on each read, because the second argument
            // false means it is not persisted. EF never writes it and reads it back after saves.
            // The denominator is TOT_VALOR_ORIGINAL minus VALOR_IPI minus ENCARGO plus DESCONTO
            // minus RECARGO, with a null RECARGO counted as 0. For example, 110, 10, 5, 15 and a
            // null RECARGO give a denominator of 110 and a factor of 100/110, about 0.909. When
            // the denominator is 0, or is null because ENCARGO, DESCONTO, VALOR_IPI or
            // TOT_VALOR_ORIGINAL is null, the result is 1. The value is converted to real, which
            // maps to float.
            builder.Property<float?>(e => e.FatorVendaLiquida)
                .HasColumnName("FATOR_VENDA_LIQUIDA")
                .HasComputedColumnSql("(CONVERT([real],case when (((([TOT_VALOR_ORIGINAL]-[VALOR_IPI])-[ENCARGO])+[DESCONTO])-isnull([RECARGO],(0)))<>(0) then ([TOT_VALOR_ORIGINAL]-[VALOR_IPI])/(((([TOT_VALOR_ORIGINAL]-[VALOR_IPI])-[ENCARGO])+[DESCONTO])-isnull([RECARGO],(0))) else (1) end,0))", false);
        }
    }
}

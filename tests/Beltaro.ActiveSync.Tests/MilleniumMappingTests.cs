/*
 * Maps Millenium-side requests and queries to NeoX command inputs through every profile in the
 * converter's assembly. The tests check field by field how documents, codes, contacts and empty
 * lists come out.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.CommandOutput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.CommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Millenium;

namespace Beltaro.ActiveSync.Tests;

public class MilleniumMappingTests
{
    private static readonly IMapper Mapper =
        new MapperConfiguration(cfg => cfg.AddMaps(typeof(CrmClienteCommandInputProfile).Assembly)).CreateMapper();

    [Fact]
    public void Cliente_pessoa_fisica_vira_cliente_nao_contribuinte_com_endereco_principal_e_lojas()
    {
        // The CPF is given with dots and a dash and is expected back as digits only, 12345678901.
        var cliente = Mapper.Map<AddClienteCommandInput>(new CrmClienteRequest
        {
            pf_pj = "PF", cpf = "123.456.789-01", nome = "Ana", tipo_sexo = "F",
            filiais = [new filiais { cod_filial = "01" }],
            Enderecos = [new Endereco { Desc_Tipo_Endereco = "PRINCIPAL", Cidade = "Recife", Ddd = "81", Fone = "912345678" }]
        });

        // Enum values are cast to int because these fields are compared as ints; PF gives the
        // not-contributor indicator and 'F' gives female.
        Assert.Equal(("12345678901", (int)IndicadorFiscal.ICMS_NAO_CONTRIBUINTE, (int)LxSexo.FEMININO), (cliente.CnpjCpf, cliente.IndicadorFiscal, cliente.TipoSexo));
        // City, DDD and phone come from the PRINCIPAL address, with the phone landing as mobile.
        Assert.Equal(("Recife", "81", "912345678"), (cliente.Cidade, cliente.DddCelular, cliente.Celular));
        Assert.Equal("01", Assert.Single(cliente.CodLoja).CodLoja);
    }

    [Fact]
    public void Cliente_varejo_pessoa_fisica_vira_cliente_nao_contribuinte()
    {
        var cliente = Mapper.Map<AddClienteCommandInput.InputData>(new ClientesVarejoRequestQuery.Item
        {
            tipoVarejo = "PESSOA FISICA", cpfCgc = "12345678901", ddd = " 81 ", sexo = "2", celular = "912345678"
        });

        // Here the codes come out as enum member names, not numbers: 'PESSOA FISICA' gives PfPj 1,
        // and the padded ' 81 ' is trimmed to '81'.
        Assert.Equal((1, nameof(IndicadorFiscal.ICMS_NAO_CONTRIBUINTE), "81"), (cliente.PfPj, cliente.IndicadorFiscal, cliente.Ddd));
        // Sex code '2' gives FEMININO, and a filled celular gives the CELULAR phone type.
        Assert.Equal((nameof(LxSexo.FEMININO), nameof(TipoTelefone.CELULAR)), (cliente.tipoSexo, cliente.tipoTelefone));
    }

    [Fact]
    public void Pedido_cancelado_e_aprovado_vira_pedido_com_itens_pagamentos_e_cliente()
    {
        // Status 5 with aprovado true is expected as CANCELADO, with desc_status copied to
        // MotivoCancelamento.
        var pedido = Mapper.Map<AddLjvPedidoCommandInput.InputData>(new LjvPedidoRequestQuery
        {
            cod_filial = "01", total = 100, v_desconto = 10, status = 5, desc_status = "Cancelado", aprovado = true,
            cliente = [new LjvPedidoRequestQuery.Cliente { pf_pj = "PF", cpf = "12345678901" }],
            produtos = [new LjvPedidoRequestQuery.Produto { barra = "789", quantidade = 2, preco = 60, desconto = 10 }],
            lancamentos = [new LjvPedidoRequestQuery.Lancamento { desc_tipo = "CARTÃO DE CRÉDITO", valor_inicial = 100, bandeira = 1 }]
        });

        Assert.Equal(("01", nameof(StatusPedido.CANCELADO), "Cancelado"), (pedido.CodLoja, pedido.StatusPedido, pedido.MotivoCancelamento));
        var item = Assert.Single(pedido.LjvPedidoItems);
        // The explicit tuple type makes 1 a short and 50 a decimal?, so they match the item's
        // field types. 50 is what price 60, discount 10 and quantity 2 map to.
        Assert.Equal<(short, decimal?, bool)>((1, 50m, false), (item.SeqItem, item.ValorItem, item.ItemCancelado));
        var pgto = Assert.Single(pedido.LjvPedidoPgtos);
        // (byte)7 matches the byte-typed payment type. Bandeira 1 is expected as VISA, both as
        // card administrator text and as TEF brand name.
        Assert.Equal(((byte)7, "VISA", nameof(BandeiraTef.VISA)), (pgto.LxTipoPgto, pgto.AdmCartao, pgto.BandeiraTef));
        // The order's customer gets NAO_CONTRIBUI, a different member from the
        // ICMS_NAO_CONTRIBUINTE that the client maps above produce.
        Assert.Equal(("12345678901", nameof(IndicadorFiscal.NAO_CONTRIBUI)), (pedido.IdCrmPfjNavigation.CnpjCpf, pedido.IdCrmPfjNavigation.IndicadorFiscal));
    }

    [Fact]
    public void Cliente_com_um_contato_leva_o_celular_e_o_e_mail_do_contato()
    {
        var cliente = Mapper.Map<AddClienteCommandInput>(new CrmClienteRequest
        {
            pf_pj = "PF", cpf = "12345678901", nome = "Ana", e_mail = "ana@loja.com",
            contato = [new contato { ddd_celular = "81", celular = "999990000", e_mail = "contato@loja.com" }]
        });

        // The single electronic address expected is the contact's e-mail, not the client's own,
        // and the single phone is built from the contact's DDD and mobile.
        var telefone = Assert.Single(cliente.CrmPfjTelefones);
        Assert.Equal(("81", "999990000"), (telefone.Ddd, telefone.Telefone));
        Assert.Equal("contato@loja.com", Assert.Single(cliente.CrmPfjEndEletronicos).EnderecoEletronico);
    }

    [Fact]
    public void Pedido_leva_o_celular_do_cliente()
    {
        var pedido = Mapper.Map<AddLjvPedidoCommandInput.InputData>(new LjvPedidoRequestQuery
        {
            cod_filial = "01",
            cliente = [new LjvPedidoRequestQuery.Cliente { pf_pj = "PF", cpf = "12345678901", ddd_cel = "81", cel = "912345678" }]
        });

        Assert.Equal(("81", "912345678"), (pedido.IdCrmPfjNavigation.DddCelular, pedido.IdCrmPfjNavigation.Celular));
    }

    [Fact]
    public void Pedido_com_lista_de_clientes_vazia_vira_pedido_sem_documento()
    {
        // An empty customer list leaves CpfCnpj null but still yields a customer navigation with
        // NAO_CONTRIBUI.
        var pedido = Mapper.Map<AddLjvPedidoCommandInput.InputData>(new LjvPedidoRequestQuery { cod_filial = "01", cliente = [] });

        Assert.Equal(("01", null, nameof(IndicadorFiscal.NAO_CONTRIBUI)), (pedido.CodLoja, pedido.CpfCnpj, pedido.IdCrmPfjNavigation.IndicadorFiscal));
    }

    [Fact]
    public void Preco_e_estoque_de_sku_sem_codigo_de_barras_vao_sem_barra()
    {
        var preco = Assert.Single(Mapper.Map<AddPrdSkuPrecoCommandInput>(new PrdSkuPrecoRequestQuery.Item
        {
            precoOriginal = 50, idSkuNavigation = new() { idSku = 9, prdSkuCodigoBarras = [] }, idTabPrecoNavigation = new() { IdTabPrecoExterno = 3 }
        }).Precos);
        // With no barcodes, Barra is null and CodProduto is the SKU id 9 as text.
        Assert.Equal((null, "9"), (preco.Barra, preco.CodProduto));

        var estoque = new StkEstoqueRequestQuery.Item
        {
            qtdeEstoque = 7, stkDeposito = new() { ljvLojas = [new() { codLoja = "01" }] }, prdSkuProduto = new() { prdSkuCodigoBarras = [] }
        };
        // Each stock profile gets its own configuration, so both are checked on their own against
        // the same item; quantity 7 is expected as the text '7' with no barcode.
        foreach (var perfil in new Profile[] { new StkEstoqueCommandInputProfile(), new StkEstoqueCompletoCommandInputProfile() })
        {
            var saldo = Assert.Single(new MapperConfiguration(cfg => cfg.AddProfile(perfil)).CreateMapper().Map<AddStkEstoqueCommandInput>(estoque).Saldos);
            Assert.Equal((null, "7"), (saldo.barra, saldo.Quantidade));
        }
    }
}

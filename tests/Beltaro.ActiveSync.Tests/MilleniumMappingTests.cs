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
        var cliente = Mapper.Map<AddClienteCommandInput>(new CrmClienteRequest
        {
            pf_pj = "PF", cpf = "123.456.789-01", nome = "Ana", tipo_sexo = "F",
            filiais = [new filiais { cod_filial = "01" }],
            Enderecos = [new Endereco { Desc_Tipo_Endereco = "PRINCIPAL", Cidade = "Recife", Ddd = "81", Fone = "912345678" }]
        });

        Assert.Equal(("12345678901", (int)IndicadorFiscal.ICMS_NAO_CONTRIBUINTE, (int)LxSexo.FEMININO), (cliente.CnpjCpf, cliente.IndicadorFiscal, cliente.TipoSexo));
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

        Assert.Equal((1, nameof(IndicadorFiscal.ICMS_NAO_CONTRIBUINTE), "81"), (cliente.PfPj, cliente.IndicadorFiscal, cliente.Ddd));
        Assert.Equal((nameof(LxSexo.FEMININO), nameof(TipoTelefone.CELULAR)), (cliente.tipoSexo, cliente.tipoTelefone));
    }

    [Fact]
    public void Pedido_cancelado_e_aprovado_vira_pedido_com_itens_pagamentos_e_cliente()
    {
        var pedido = Mapper.Map<AddLjvPedidoCommandInput.InputData>(new LjvPedidoRequestQuery
        {
            cod_filial = "01", total = 100, v_desconto = 10, status = 5, desc_status = "Cancelado", aprovado = true,
            cliente = [new LjvPedidoRequestQuery.Cliente { pf_pj = "PF", cpf = "12345678901" }],
            produtos = [new LjvPedidoRequestQuery.Produto { barra = "789", quantidade = 2, preco = 60, desconto = 10 }],
            lancamentos = [new LjvPedidoRequestQuery.Lancamento { desc_tipo = "CARTÃO DE CRÉDITO", valor_inicial = 100, bandeira = 1 }]
        });

        Assert.Equal(("01", nameof(StatusPedido.CANCELADO), "Cancelado"), (pedido.CodLoja, pedido.StatusPedido, pedido.MotivoCancelamento));
        var item = Assert.Single(pedido.LjvPedidoItems);
        Assert.Equal<(short, decimal?, bool)>((1, 50m, false), (item.SeqItem, item.ValorItem, item.ItemCancelado));
        var pgto = Assert.Single(pedido.LjvPedidoPgtos);
        Assert.Equal(((byte)7, "VISA", nameof(BandeiraTef.VISA)), (pgto.LxTipoPgto, pgto.AdmCartao, pgto.BandeiraTef));
        Assert.Equal(("12345678901", nameof(IndicadorFiscal.NAO_CONTRIBUI)), (pedido.IdCrmPfjNavigation.CnpjCpf, pedido.IdCrmPfjNavigation.IndicadorFiscal));
    }
}

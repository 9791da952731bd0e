/*
 * Converts an order read as LjvPedidoRequestQuery into the InputData command by registering one
 * AutoMapper map. Header fields are set through ForMember, either copied directly or computed by
 * private helpers that read only the first entry of the cliente list and its first address. Four
 * AfterMap steps then run in order to build the customer, the items, the payments and the single
 * delivery entry. The helpers share no state; each one reads the source and returns a value.
 * Cancellation is detected the same way in several helpers: status 5 or cancelado set to true.
 */
using static Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.AddLjvPedidoCommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;
using Microsoft.Extensions.Configuration;
using static Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.LjvPedidoRequestQuery;
using System.Linq;


namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles;

/// <summary>
/// AutoMapper profile; its constructor registers the map, so it takes effect once the profile is
/// added to a mapper configuration.
/// </summary>
public class LjvPedidoCommandInputProfile : AutoMapper.Profile
{
    /// <summary>
    /// Perfil para Mapeamento
    /// </summary>
    public LjvPedidoCommandInputProfile()
    {
        // With this set, AutoMapper keeps a null source collection as null instead of creating an
        // empty one. The four collection members of InputData are ignored below and are always
        // replaced by the AfterMap steps.
        AllowNullCollections = true;
        // Must run in the constructor, because AutoMapper reads a profile's maps only when the
        // profile is built.
        LjvPedidoViewMap();
    }

    private void LjvPedidoViewMap()
    {
        // Some targets share one source: both quantity totals come from quantidade, both value
        // totals from total, and CpfCnpj and DocCliente both from the CpfCnpj helper. TipoPedido,
        // PedidoOrigem and TipoEntrega are fixed enum names, and the four flags always start
        // false. The AfterMap steps run after the members are mapped, in the order listed.
        CreateMap<LjvPedidoRequestQuery, InputData>()
            // Filled by the AfterMap steps.
            .ForMember(d => d.IdCrmPfjNavigation, opt => opt.Ignore())
            .ForMember(d => d.LjvPedidoItems, opt => opt.Ignore())
            .ForMember(d => d.LjvPedidoPgtos, opt => opt.Ignore())
            .ForMember(d => d.LjvPedidoEntregas, opt => opt.Ignore())
            .ForMember(d => d.CodLoja, opt => opt.MapFrom(s => GetCodLoja(s)))
            .ForMember(d => d.CpfCnpj, opt => opt.MapFrom(s => CpfCnpj(s)))
            .ForMember(d => d.NomeClienteVarejo, opt => opt.MapFrom(s => s.nome_cliente))
            .ForMember(d => d.NumeroPedido, opt => opt.MapFrom(s => s.cod_pedidov))
            .ForMember(d => d.DataPedido, opt => opt.MapFrom(s => s.data_emissao))
            .ForMember(d => d.QtdeLiquidaTotal, opt => opt.MapFrom(s => s.quantidade))
            .ForMember(d => d.QtdeEntregarTotal, opt => opt.MapFrom(s => s.quantidade))
            .ForMember(d => d.ValorTotalBruto, opt => opt.MapFrom(s => s.total))
            .ForMember(d => d.ValorDesconto, opt => opt.MapFrom(s => s.v_desconto))
            .ForMember(d => d.ValorTotalLiquido, opt => opt.MapFrom(s => s.total))
            .ForMember(d => d.DocCliente, opt => opt.MapFrom(s => CpfCnpj(s)))
            .ForMember(d => d.MotivoCancelamento, opt => opt.MapFrom(s => MotivoCancelamento(s)))
            .ForMember(d => d.MotivoDesconto, opt => opt.MapFrom(s => MotivoDesconto(s)))
            .ForMember(d => d.TipoPedido, opt => opt.MapFrom(s => nameof(TipoPedido.Presencial)))
            .ForMember(d => d.StatusPedido, opt => opt.MapFrom(s => GetStatusPedido(s)))
            .ForMember(d => d.PedidoOrigem, opt => opt.MapFrom(s => nameof(PedidoOrigem.Loja)))
            .ForMember(d => d.TipoEntrega, opt => opt.MapFrom(s => nameof(TipoEntrega.PICKUP)))
            .ForMember(d => d.DataAtualizacaoStatus, opt => opt.MapFrom(s => s.data_digitacao))
            .ForMember(d => d.AtualizadoOms, opt => opt.MapFrom(s => false))
            .ForMember(d => d.AtualizadoPdv, opt => opt.MapFrom(s => false))
            .ForMember(d => d.IndicaEncerrado, opt => opt.MapFrom(s => false))
            .ForMember(d => d.IndicaPronto, opt => opt.MapFrom(s => false))
            .AfterMap(AfterMapCliente)
            .AfterMap(AfterMapPedidoItem)
            .AfterMap(AfterMapPedidoPgto)
            .AfterMap(AfterMapPedidoEntrega);
    }

    /// <summary>
    /// Builds the customer only from the first cliente entry and its first endereco. When the list
    /// is null or empty, most text fields become null, but the fixed values and CodLoja are still
    /// set. idCrmPfj is sent as 0. PfPj is true for any flag other than "PF", so "PJ" and any other
    /// non-blank value both give true.
    /// </summary>
    private void AfterMapCliente(LjvPedidoRequestQuery src, InputData dest)
    {
        dest.IdCrmPfjNavigation = new()
        {
            idCrmPfj = 0,
            CodigoPfj = GetClienteField(src, "CodigoPfj"),
            NomeCliente = GetClienteField(src, "NomeCliente"),
            CodLoja = [new()
            {
                // The store list always holds exactly one entry, taken from the order's
                // cod_filial, the same value mapped to the header CodLoja.
                CodLoja = src.cod_filial
            }],
            IndicadorFiscal = GetIndicadorFiscal(src),
            CnpjCpf = CpfCnpj(src),
            RazaoSocialNomeCompleto = GetClienteField(src, "RazaoSocialNomeCompleto"),
            RgIe = GetClienteField(src, "RgIe"),
            DataNascimento = DataAniversario(src),
            Obs = GetClienteField(src, "Obs"),
            DataCadastro = src.data_digitacao,
            DataAlteracao = DataAlteracao(src),
            Inativo = false,
            IndicaClienteLoja = true,
            EnderecoEletronico = GetClienteField(src, "EnderecoEletronico"),
            Ddd = GetEnderecoField(src, "Ddd"),
            Telefone = GetEnderecoField(src, "Telefone"),
            DddCelular = GetClienteField(src, "DddCelular"),
            Celular = GetClienteField(src, "Celular"),
            Logradouro = GetEnderecoField(src, "Logradouro"),
            Numero = GetEnderecoField(src, "Numero"),
            Complemento = GetEnderecoField(src, "Complemento"),
            Bairro = GetEnderecoField(src, "Bairro"),
            Cidade = GetEnderecoField(src, "Cidade"),
            DescUf = GetEnderecoField(src, "DescUf"),
            DescPais = GetEnderecoField(src, "DescPais"),
            Cep = GetEnderecoField(src, "Cep"),
            ObsEndereco = GetEnderecoField(src, "ObsEndereco"),
            TipoLogradouro = TipoLogadouro(GetEnderecoField(src, "Logradouro")),
            TipoSexo = TipoSexo(src),
            TipoTelefone = nameof(LxTipoTelefone.Celular),
            TipoEndereco = nameof(LxTipoEndereco.RESIDENCIAL),
            EstadoCivil = nameof(LxEstadoCivil.INDEFINIDO),
            RegimeTributario = nameof(IdRegimeTributario.INDEFINIDO),
            PfPj = !PfPj(src).Equals(nameof(FlgPfPj.PF))
        };
    }

    /// <summary>
    /// Numbers the products in list order, starting at 1. Example: preco 100 and desconto 15 give
    /// ValorItem 85; a null preco with desconto 15 gives -15. The discount and cancellation reasons
    /// are order-level values copied onto every item. Only an item's own status 5 marks that item
    /// cancelled.
    /// </summary>
    private void AfterMapPedidoItem(LjvPedidoRequestQuery src, InputData dest)
    {
        // A new list is always assigned, so an order without produtos ends up with an empty item
        // list rather than null.
        dest.LjvPedidoItems = new();
        if (src.produtos is not null)
        {
            Int16 _seqItem = 1;
            foreach (var item in src.produtos)
            {
                dest.LjvPedidoItems.Add(new()
                {
                    CodBarra = item.barra,
                    SeqItem = _seqItem,
                    IndicaEmbrulhaPresente = item.presente  ?? false,
                    QtdeLiquidaItem = item.quantidade,
                    QtdeEntregarItem = item.quantidade,
                    PrecoBrutoItem = item.preco ?? 0,
                    DescontoItem = item.desconto ?? 0,
                    ValorItem = (item.preco ?? 0) - (item.desconto ?? 0),
                    MotivoDesconto = MotivoDesconto(src),
                    MotivoCancelamento = MotivoCancelamento(src),
                    ItemCancelado = item.status == 5,
                    TipoAtendimento = nameof(LxTipoAtendimento.VENDA),
                    UrlImagem = item.url_imagem,
                    UrlSite = item.url_tracking_pedido,
                    TipoItem= nameof(TipoItem.CUSTOM),
                    ValorFrete = item.it_valor_frete ?? 0
                });
                _seqItem++;
            }
        }
    }

    /// <summary>
    /// Payments are added only when aprovado is true; a null or false aprovado leaves an empty
    /// list. When a lancamento has no parcela, a counter that advances only in that case is used
    /// instead. Example: parcelas null, 3, null become 1, 3, 2.
    /// </summary>
    private void AfterMapPedidoPgto(LjvPedidoRequestQuery src, InputData dest)
    {
        dest.LjvPedidoPgtos = new();
        if (src.aprovado is not null && src.aprovado.Value)
        {
            if (src.lancamentos is not null)
            {
                int _seqParcelas = 0;
                foreach (var item in src.lancamentos)
                {
                    dest.LjvPedidoPgtos.Add(new()
                    {
                        LxTipoPgto = GetLxIdTipoPgto(item?.desc_tipo),
                        AdmCartao = AdmCartao(item),
                        Parcela = item!.parcela ?? ++_seqParcelas,
                        MoedaIndicador = "R$",
                        Valor = item.valor_inicial,
                        Vencimento = item.data_vencimento,
                        Banco = item.desc_operadora,
                        Agencia = item.agencia,
                        ContaCorrente = item.c_c,
                        NumeroTitulo = item.documento,
                        IdRedeControladora = item.rede,
                        BandeiraTef = GetBandeiraTef(item),
                        NsuTef = item.nsu,
                        DataHoraTef = item.data_aprova_facil,
                        ParcelasCartao = item.numparc
                    });
                }
            }
        }
            
    }

    /// <summary>
    /// Always adds exactly one PICKUP delivery entry. Its two addresses come from GetEndereco, and
    /// each one is null when the matching address list is missing or empty.
    /// </summary>
    private void AfterMapPedidoEntrega(LjvPedidoRequestQuery src, InputData dest)
    {
        dest.LjvPedidoEntregas = new();
        dest.LjvPedidoEntregas.Add(
            new()
            {
                TipoEntrega = nameof(TipoEntrega.PICKUP),
                ValorFrete = src.v_frete,
                EnderecoEntrega = GetEndereco(src, dest, "E"),
                EnderecoCobranca = GetEndereco(src, dest, "C"),
                PeriodoEntrega = nameof(PeriodoEntrega.INDEFINIDO),
                CodPedidoExterno = src.n_pedido_cliente
            }
        );
    }

    /// <summary>
    /// "E" selects the first endereco_entrega and "C" the first endereco_cobranca of the first
    /// cliente. Any other code, or a missing cliente or address, returns null. The street type is
    /// taken from the first word of that address's logradouro, as in the customer record.
    /// </summary>
    private AddLjvPedidoEnderecoCommand? GetEndereco(LjvPedidoRequestQuery src, InputData dest, string tipoEndereco)
    {
        AddLjvPedidoEnderecoCommand? ret = null;
        if (src.cliente is not null)
        {
            var clienteSrc = src.cliente.FirstOrDefault();
            if (clienteSrc is not null)
            {
                Endereco? enderecoSrc = null;
                if (tipoEndereco.Equals("E"))
                {
                    if (clienteSrc.endereco_entrega is not null)
                    {
                        enderecoSrc = clienteSrc.endereco_entrega.FirstOrDefault();
                    }

                }
                else
                {
                    if (tipoEndereco.Equals("C"))
                    {
                        if (clienteSrc.endereco_cobranca is not null)
                            enderecoSrc = clienteSrc.endereco_cobranca.FirstOrDefault();
                    }
                }

                if(enderecoSrc is not null)
                {
                    ret = new AddLjvPedidoEnderecoCommand()
                    {
                        IdentificacaoUsuario = enderecoSrc.contato,
                        TipoEndereco = GetTipoEndereco(enderecoSrc.desc_tipo_endereco),
                        TipoLogradouro = TipoLogadouro(enderecoSrc.logradouro),
                        Logradouro = enderecoSrc.logradouro,
                        Numero = enderecoSrc.numero,
                        Complemento = enderecoSrc.complemento,
                        Bairro = enderecoSrc.bairro,
                        Cidade = enderecoSrc.cidade,
                        DescUf = enderecoSrc.estado,
                        DescPais = enderecoSrc.nome_pais,
                        Cep = enderecoSrc.cep,
                        ObsEndereco = enderecoSrc.dicas_endereco,
                        Inativo = false
                    };
                }
            }
        }

        return  ret;
    }

    private string GetCodLoja(LjvPedidoRequestQuery src)
    {
        return src.cod_filial;
    }

    /// <summary>
    /// The pf_pj text is returned as it is. The comparisons that use it are ordinal, so a lowercase
    /// "pf" counts as not PF, and callers then choose the cnpj and set the PfPj flag to true.
    /// </summary>
    private string PfPj(LjvPedidoRequestQuery src)
    {
        var ret = FlgPfPj.PF.ToString();

        if (src.cliente is not null)
        {
            // An empty cliente list or a blank pf_pj falls back to PF, as does a null list.
            var pfPj = src.cliente.FirstOrDefault()?.pf_pj;
            if(!string.IsNullOrWhiteSpace(pfPj))
            {
                ret = pfPj;
            }
        }
        
        return ret;
    }

    /// <summary>
    /// This is evaluated up to three times per mapping: for CpfCnpj, for DocCliente and for the
    /// customer's CnpjCpf. All three results agree because each reads the same first cliente.
    /// </summary>
    private string? CpfCnpj(LjvPedidoRequestQuery src)
    {
        string? ret = null;

        // A null cliente list gives null and skips the PF/PJ check entirely.
        if (src.cliente is not null)
        {
            if (PfPj(src).Equals(nameof(FlgPfPj.PF)))
            {
                // A non-null but empty cliente list yields null here. For PF
                // the cpf is used, otherwise the cnpj, so any pf_pj value other than "PF" takes
                // the cnpj.
                ret = src.cliente.FirstOrDefault()?.cpf;
            }
            else
            {
                ret = src.cliente.FirstOrDefault()?.cnpj;
            }
        }

        return ret;

    }

    private DateTime? DataAniversario(LjvPedidoRequestQuery src)
    {
        DateTime? data_aniversario = null;

        if (src.cliente is not null)
        {
            // A non-null but empty cliente list yields null here.
            data_aniversario = src.cliente.FirstOrDefault()?.data_aniversario;
        }

        return data_aniversario;

    }

    /// <summary>
    /// Uses data_digitacao when present, otherwise the local clock at mapping time. Two mappings of
    /// the same source without data_digitacao can therefore produce different values.
    /// </summary>
    private DateTime DataAlteracao(LjvPedidoRequestQuery src)
    {
        var ret = DateTime.Now;
        if (src.data_digitacao.HasValue)
            ret = src.data_digitacao.Value;
        return ret;
    }

    /// <summary>
    /// Looks up one field of the first cliente by a string key. The keys are case-sensitive, and an
    /// unknown key gives null. NomeCliente and RazaoSocialNomeCompleto both read nome. The
    /// "tipo_sexo" key is used only by TipoSexo.
    /// </summary>
    private string? GetClienteField(LjvPedidoRequestQuery src, string nameField)
    {
        string? ret = null;
        if (src.cliente is not null)
        {
            var _cliente = src.cliente.FirstOrDefault();
            if (_cliente is not null)
            {
                switch (nameField)
                {
                    case ("CodigoPfj"):
                        ret = _cliente.cod_cliente;
                        break;
                    case ("NomeCliente"):
                        ret = _cliente.nome;
                        break;
                    case ("RazaoSocialNomeCompleto"):
                        ret = _cliente.nome;
                        break;
                    case ("RgIe"):
                        ret = _cliente.rg;
                        break;
                    case ("Obs"):
                        ret = _cliente.obs;
                        break;
                    case ("EnderecoEletronico"):
                        ret = _cliente.e_mail;
                        break;
                    case ("DddCelular"):
                        ret = _cliente.ddd_cel;
                        break;
                    case ("Celular"):
                        ret = _cliente.cel;
                        break;
                    case ("tipo_sexo"):
                        ret = _cliente.tipo_sexo;
                        break;
                }
            }
        }

        return ret;
    }
    /// <summary>
    /// Same pattern as GetClienteField, but it reads the first entry of the first cliente's
    /// endereco list. A missing level at any point (cliente list, first cliente, endereco list or
    /// first address) gives null. An unknown key also gives null.
    /// </summary>
    private string? GetEnderecoField(LjvPedidoRequestQuery src, string nameField)
    {
        string? ret = null;
        if (src.cliente is not null)
        {
            var _cliente = src.cliente.FirstOrDefault();
            if (_cliente is not null)
            {
                if(_cliente.endereco is not null)
                {
                    var _endereco = _cliente.endereco.FirstOrDefault();
                    if (_endereco is not null)
                    {
                        switch (nameField)
                        {
                            case ("Ddd"):
                                ret = _endereco.ddd;
                                break;
                            case ("Telefone"):
                                ret = _endereco.fone;
                                break;
                            case ("Logradouro"):
                                ret = _endereco.logradouro;
                                break;
                            case ("Numero"):
                                ret = _endereco.numero;
                                break;
                            case ("Complemento"):
                                ret = _endereco.complemento;
                                break;
                            case ("Bairro"):
                                ret = _endereco.bairro;
                                break;
                            case ("Cidade"):
                                ret = _endereco.cidade;
                                break;
                            case ("DescUf"):
                                ret = _endereco.estado;
                                break;
                            case ("DescPais"):
                                ret = _endereco.nome_pais;
                                break;
                            case ("Cep"):
                                ret = _endereco.cep;
                                break;
                            case ("ObsEndereco"):
                                ret = _endereco.dicas_endereco;
                                break;
                        }

                    }
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// Uses the same cancellation test as GetStatusPedido, so a reason appears exactly when the
    /// status becomes CANCELADO. If one condition changes, the other must change with it.
    /// </summary>
    private string? MotivoCancelamento(LjvPedidoRequestQuery src)
    {
        string? ret = null;
        if (src.status == 5 || (src.cancelado is not null && src.cancelado.Value))
        {
            ret = src.desc_status;
        }
        return ret;
    }

    /// <summary>
    /// Only a discount strictly above zero yields a reason; null, zero or a negative value gives
    /// null. It reuses desc_status, so a cancelled order that has a discount gets the same text as
    /// both reasons.
    /// </summary>
    private string? MotivoDesconto(LjvPedidoRequestQuery src)
    {
        string? ret = null;
        if (src.v_desconto is not null)
        {
            if (src.v_desconto.Value > 0)
            {
                ret = src.desc_status;
            }
        }
        return ret;
    }
    /// <summary>
    /// Defaults to Confirmado. Status 5 or cancelado true switches it to CANCELADO. No other status
    /// value is examined.
    /// </summary>
    private string GetStatusPedido(LjvPedidoRequestQuery src)
    {
        var ret = nameof(StatusPedido.Confirmado);
        if (src.status == 5 || (src.cancelado is not null && src.cancelado.Value))
        {
            ret = nameof(StatusPedido.CANCELADO);
        }        
        return ret;
    }

    /// <summary>
    /// "PF" maps to NAO_CONTRIBUI and "PJ" to ICMS_NAO_CONTRIBUINTE. Any other pf_pj value gives
    /// null here, even though the customer's PfPj flag treats that value as true.
    /// </summary>
    private string? GetIndicadorFiscal(LjvPedidoRequestQuery src)
    {
        string? ret = null;

        var pfPj = PfPj(src);
        if (pfPj.Equals(nameof(FlgPfPj.PF)))
        {
            ret = nameof(IndicadorFiscal.NAO_CONTRIBUI);
        }
        else if (pfPj.Equals(nameof(FlgPfPj.PJ)))
        {
            ret = nameof(IndicadorFiscal.ICMS_NAO_CONTRIBUINTE);
        }

        return ret;
    }

    /// <summary>
    /// Takes the text before the first space and parses it with Enum.TryParse, which is
    /// case-sensitive by default. A value with no space, or one that starts with a space (index 0),
    /// stays INDEFINIDO. A first word that is not a member name also stays INDEFINIDO.
    /// </summary>
    private string? TipoLogadouro(string? logradouro)
    {
        var ret = nameof(LxTipoLogradouro.INDEFINIDO);

        if (!string.IsNullOrWhiteSpace(logradouro))
        {
            var espaco = logradouro.IndexOf(' ');
            if (espaco > 0 && Enum.TryParse(logradouro.Substring(0, espaco), out LxTipoLogradouro tipoLogradouro))
            {
                ret = tipoLogradouro.ToString();
            }
        }

        return ret;
    }

    /// <summary>
    /// The match is exact and case-sensitive, so "m", "f", or a missing cliente all give
    /// NAO_INFORMADO.
    /// </summary>
    private string? TipoSexo(LjvPedidoRequestQuery src)
    {
        var ret = nameof(LxSexo.NAO_INFORMADO); // 3 = Não se aplica

        var sexo = GetClienteField(src, "tipo_sexo");
        switch (sexo)
        {
            case ("M"):
                ret = nameof(LxSexo.MASCULINO); // 1 = Masculino
            break;
            case ("F"):
                ret = nameof(LxSexo.FEMININO); // 2 = Femenino
                break;
        }
        return ret;
    }

    /// <summary>
    /// Matches the payment description after trimming only trailing whitespace. The match is exact,
    /// case-sensitive and accent-sensitive. Several spellings share one code, for example both
    /// credit-card texts. A null or unlisted description returns 0.
    /// </summary>
    private byte GetLxIdTipoPgto(string? descTipo)
    {
        byte ret = 0;
        switch (descTipo?.TrimEnd())
        {
            case ("CARTÃO DE CRÉDITO"):
            case ("CARTÃO CREDITO"):
                ret = 7;
                break;
            case ("CARTÃO DE DÉBITO"):
            case ("CARTÃO DÉBITO"):
                ret = 9;
                break;
            case ("DUPLICATA SERVIÇO"):
            case ("BOLETO"):
            case ("DUPLICATA MERCANTIL"):
                ret = 8;
                break;
            case ("PAGAMENTO ONLINE"):
            case ("PAYPAL"):
            case ("MARKETPLACE"):
                ret = 71;
                break;
            case ("OUTROS"):
            case ("LEVPAY"):
            case ("DEPÓSITO"):
            case ("DINHEIRO"):
                ret = 3;
                break;
            case ("DEVOLUÇÃO"):
                ret = 12;
                break;
            case ("VALE PRESENTE"):
                ret = 14;
                break;
            case ("CRÉDITO ONLINE"):
            case ("VALE DESCONTO"):
            case ("CRÉDITO"):
                ret = 13;
                break;
            case ("CHEQUE"):
                ret = 2;
                break;
            case ("CREDIÁRIO"):
                ret = 15;
                break;
            case ("BRINDE"):
                ret = 16;
                break;
        }

        return ret;
    }

    /// <summary>
    /// Maps cod_tipo_pgto to a TipoPgto name. A null value, or a code not listed such as 5 or 7,
    /// stays INDEFINIDO.
    /// </summary>
    private string GetTtipoPgto(Lancamento src)
    {
        var ret = nameof(TipoPgto.INDEFINIDO);

        if (src.cod_tipo_pgto is not null)
        {
            switch (src.cod_tipo_pgto)
            {
                case (0):
                    ret = nameof(TipoPgto.DINHEIRO);
                    break;
                case (1):
                    ret = nameof(TipoPgto.CHEQUE);
                    break;
                case (2):
                    ret = nameof(TipoPgto.CARTAO_CREDITO);
                    break;
                case (3):
                    ret = nameof(TipoPgto.DUPLICATA_MERCANTI);
                    break;
                case (4):
                    ret = nameof(TipoPgto.CREDITO_LOJA);
                    break;
                case (6):
                    ret = nameof(TipoPgto.VALE_PRESENTE);
                    break;
                case (8):
                    ret = nameof(TipoPgto.BOLETO_BANCARIO);
                    break;
                case (9):
                    ret = nameof(TipoPgto.DEVOLUCAO);
                    break;
                case (12):
                    ret = nameof(TipoPgto.VALE_DESCONTO);
                    break;
                case (17):
                    ret = nameof(TipoPgto.CARTAO_DEBITO);
                    break;
            }
        }

        return ret;
    }

    /// <summary>
    /// Turns the numeric bandeira into a card name. A null lancamento, a null bandeira, or a code
    /// outside 0 to 30 returns an empty string, never null.
    /// </summary>
    private string? AdmCartao(Lancamento? src)
    {

        var ret = string.Empty;
        if (src is null || src.bandeira is null)
            return ret;
        else
        switch (src.bandeira)
        {
            case 0: ret = "MASTERCARD"; break;
            case 1: ret = "VISA"; break;
            case 2: ret = "SOROCRED"; break;
            case 3: ret = "AMEX"; break;
            case 4: ret = "DINERS"; break;
            case 5: ret = "HIPERCARD"; break;
            case 6: ret = "ELO"; break;
            case 7: ret = "BRADESCO"; break;
            case 8: ret = "ITAUSHOPLINE"; break;
            case 9: ret = "BANCOBRASIL"; break;
            case 10: ret = "HSBC"; break;
            case 11: ret = "OUTROS"; break;
            case 12: ret = "AMERICANEXPRESS"; break;
            case 13: ret = "DISCOVER"; break;
            case 14: ret = "BOLETOBANCÁRIO"; break;
            case 15: ret = "AURA"; break;
            case 16: ret = "VISAELECTRON"; break;
            case 17: ret = "CARTÃODALOJA"; break;
            case 18: ret = "PAYPAL"; break;
            case 19: ret = "BCASH"; break;
            case 20: ret = "BANRICOMPRAS"; break;
            case 21: ret = "EVOLUCARD"; break;
            case 22: ret = "VALE"; break;
            case 23: ret = "PROMISSORY"; break;
            case 24: ret = "MERCADOPAGO"; break;
            case 25: ret = "DÉBITOONLINE"; break;
            case 26: ret = "DÉBITOITAU"; break;
            case 27: ret = "DÉBITOBRADESCO"; break;
            case 28: ret = "DÉBBCODOBRASIL"; break;
            case 29: ret = "DÉBITOBANRISUL"; break;
            case 30: ret = "LEVPAY"; break;
        }
        return ret;
    }

    /// <summary>
    /// Reads the same bandeira code as AdmCartao but maps it onto BandeiraTef, where many codes
    /// have no counterpart. Example: 3 gives "AMEX" from AdmCartao but INDEFINIDO here, while 12
    /// gives AMERICAN_EXPRESS. Codes 13, 14 and anything above 15 fall through to INDEFINIDO.
    /// </summary>
    private string? GetBandeiraTef(Lancamento src)
    {
        var ret = nameof(BandeiraTef.INDEFINIDO);
        if (src is not null && src.bandeira is not null)
        {
            switch(src.bandeira)
            {
                case 0: ret = nameof(BandeiraTef.MASTERCARD); break;
                case 1: ret = nameof(BandeiraTef.VISA); break;
                case 2: ret = nameof(BandeiraTef.SOROCRED); break;
                case 3: ret = nameof(BandeiraTef.INDEFINIDO); break;
                case 4: ret = nameof(BandeiraTef.DINERS_CLUB); break;
                case 5: ret = nameof(BandeiraTef.HIPERCARD); break;
                case 6: ret = nameof(BandeiraTef.ELO); break;
                case 7: ret = nameof(BandeiraTef.INDEFINIDO); break;

                case 8: ret = nameof(BandeiraTef.INDEFINIDO); break;
                case 9: ret = nameof(BandeiraTef.INDEFINIDO); break;
                case 10: ret = nameof(BandeiraTef.INDEFINIDO); break;
                case 11: ret = nameof(BandeiraTef.INDEFINIDO); break;            
                case 12: ret = nameof(BandeiraTef.AMERICAN_EXPRESS); break;
                case 15: ret = nameof(BandeiraTef.AURA); break;
            }
        }

        return ret;
    }

    /// <summary>
    /// Checks are case-insensitive substring tests run in this order, and the first match wins.
    /// Example: "Entrega comercial" gives COMERCIAL, because COMERCIAL is tested before ENTREGA.
    /// Null, blank or unmatched text stays INDEFINIDO.
    /// </summary>
    private string GetTipoEndereco(string? tipoEndereco_)
    {
        var ret = nameof(LxTipoEndereco.INDEFINIDO);

        if(!string.IsNullOrWhiteSpace(tipoEndereco_))
        {
            if (tipoEndereco_.Contains("RESIDENCIAL", StringComparison.InvariantCultureIgnoreCase))
                ret = nameof(LxTipoEndereco.RESIDENCIAL);
            else
            if (tipoEndereco_.Contains("COMERCIAL", StringComparison.InvariantCultureIgnoreCase))
                ret = nameof(LxTipoEndereco.COMERCIAL);
            else
            if (tipoEndereco_.Contains("RETIRADA", StringComparison.InvariantCultureIgnoreCase))
                ret = nameof(LxTipoEndereco.RETIRADA_COLETA);
            else
            if (tipoEndereco_.Contains("ENTREGA", StringComparison.InvariantCultureIgnoreCase))
                ret = nameof(LxTipoEndereco.ENTREGA);
        }
        return ret;
    }

    /// <summary>
    /// Collapses a nullable flag so that only an explicit true returns true; null and false both
    /// return false.
    /// </summary>
    private bool GetCancelado(bool? cancelado_)
    {
        var ret = false;
        if (cancelado_ is not null && cancelado_.Value)
        {
            ret = true;
        }
        return ret;
    }

}

/*
 * Fills sections of an AddDocumentoFiscalCommand from a LnfNotaFiscalSaidaRequestQuery.Item:
 * billing and payment, transport, purpose, status and partner. Static helpers translate source
 * codes into the destination's numeric codes. Each After method writes only into dest, and does
 * nothing when its source part is null. The transport and partner steps share the same
 * conventions: one CnpjCpf field is split by length into Cnpj or Cpf, an empty Logradouro falls
 * back to a fixed address text, and the municipality code string is converted through
 * GetCodMunicipioIbge.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome;

public partial class LnfNotaFiscalSaidaInputProfile : Profile
{
    /// <summary>
    /// For any non-null src, Cobranca is replaced by a placeholder with a zeroed Fatura and exactly
    /// one zeroed Parcela. Payment data is added only afterwards, and only from the first entry of
    /// LnfNotaFiscalPagamentos; any later entries are ignored.
    /// </summary>
    private void AfterCobranca(LnfNotaFiscalSaidaRequestQuery.Item src, AddDocumentoFiscalCommand dest)
    {
        if (src != null)
        {
            var pagamentos = new List<AddCommandPagamento>();
            dest.Cobranca = new AddCobrancaCommand
            {
                Fatura = new AddFaturaCommand
                {
                    Emitente = default,
                    TituloCredito = default,
                    Numero = null,
                    DescricaoComplementar = null,
                    Valor = 0,
                    NumeroParcelas = default
                }, Parcelas = new List<AddParcelaCommand>
                {
                    new AddParcelaCommand
                    {
                        NumeroParcela = default,
                        DataVencimento = default,
                        DataPagamento = default,
                        ValorPrincipal = 0,
                        ValorMulta = 0,
                        ValorJuros = 0,
                        ValorPago = 0
                    }
                }
            };
            // A missing list, an empty list or a null field makes Convert return 0. The check
            // below then fails, so neither TipoPagamento nor Pagamentos is set.
            var formaPagamento = Convert.ToInt32(src?.LnfNotaFiscalPagamentos?.FirstOrDefault()?.LxFormaPagamentoNfe);
            var pagamentoValor = Convert.ToDouble(src?.LnfNotaFiscalPagamentos?.FirstOrDefault()?.ValorPagamento);
            if (formaPagamento > 0 && pagamentoValor > 0)
            {
                #region "Meio de Pagamento a Vista Ou Prazo"

                // For example, form 15 gives TipoPagamento 1, 90 gives 9 and 99 gives 2. Any other
                // positive form, such as 3, gives 0.
                switch (formaPagamento)
                {
                    case 15:
                        dest.TipoPagamento = 1; //Indo vista
                        break;
                    case 90:
                        dest.TipoPagamento = 9; //Sem Pagamento
                        break;
                    case 99:
                        dest.TipoPagamento = 2;
                        break;
                    default:
                        dest.TipoPagamento = 0; // A prazo
                        break;
                }

                #endregion

                // The single payment repeats the first-entry lookups with sequence number 0.
                // TipoIntegracao is 1 when a card brand is present and 0 otherwise, but
                // BandeiraOperadoraCartao itself is always left null.
                pagamentos.Add(
                    new AddCommandPagamento
                    {
                        NumeroSequencia = 0,
                        FormaPagamento = Convert.ToInt32(src?.LnfNotaFiscalPagamentos?.FirstOrDefault()
                            ?.LxFormaPagamentoNfe),
                        ValorPagamento = Convert.ToDouble(src?.LnfNotaFiscalPagamentos?.FirstOrDefault()
                            ?.ValorPagamento),
                        ValorTroco = Convert.ToDouble(
                            src?.LnfNotaFiscalPagamentos?.FirstOrDefault()?.ValorTroco),
                        TipoIntegracao = (src?.LnfNotaFiscalPagamentos?.FirstOrDefault()?.LxBandeiraOperadoraCartao) == null ? 0 : 1,
                        CnpjCredenciadoraCartao = src?.LnfNotaFiscalPagamentos?.FirstOrDefault()?.CnpjCredenciadoraCartao,
                        BandeiraOperadoraCartao = null,
                        NumeroAutorizacaoOperacaoCartao = src?.LnfNotaFiscalPagamentos?.FirstOrDefault()
                            ?.NumeroAutorizacaoCartao
                    });
                // When the guard above fails, Pagamentos keeps whatever value the placeholder left
                // it, rather than an empty list.
                dest.Cobranca.Pagamentos = pagamentos;
            }
        }
    }

    /// <summary>
    /// Runs only when a carrier is present, and src itself must be non-null because it is
    /// dereferenced before any check.
    /// </summary>
    private void AfterTransporte(LnfNotaFiscalSaidaRequestQuery.Item src,
        AddDocumentoFiscalCommand dest)
    {
        if (src.TbcTransportadora != null)
        {
            var transportadora = src.TbcTransportadora;
            // CnpjCpf goes to Cnpj when longer than 11 characters, else to Cpf. For example, 14
            // characters fill Cnpj and leave Cpf null, while 11 characters fill Cpf. Null or empty
            // text leaves both null. A missing municipality code becomes 0 here, not null.
            // PesoLiquido sums the net weight of every item, so LnfNotaFiscalItemSaidas must be
            // non-null.
            dest.Transporte = new AddTransporteCommand
            {
                Transportadora = new AddTransportadoraCommand
                {
                    Bairro = transportadora?.TbcPfj?.Bairro,
                    Cep = transportadora?.TbcPfj?.Cep,
                    Cnpj = string.IsNullOrEmpty(transportadora?.TbcPfj?.CnpjCpf) || !(transportadora.TbcPfj?.CnpjCpf.Length > 11)
                        ? null
                        : transportadora.TbcPfj?.CnpjCpf,
                    Codigo = transportadora?.TbcPfj?.CodigoPfj,
                    CodigoCNAE = null,
                    Complemento = transportadora?.TbcPfj?.Complemento,
                    Cpf = string.IsNullOrEmpty(transportadora?.TbcPfj?.CnpjCpf) || !(transportadora.TbcPfj?.CnpjCpf.Length <= 11)
                        ? null
                        : transportadora.TbcPfj?.CnpjCpf,
                    Ddd = transportadora.TbcPfj?.DddFixo,
                    Email = transportadora.TbcPfj?.Email,
                    Endereco = transportadora?.TbcPfj?.Logradouro ?? "Endereço não cadastrado",
                    Nome = transportadora?.TbcPfj?.RazaoSocialNomeCompleto,
                    InscricaoEstadual = null,
                    InscricaoMunicipal = null,
                    InscricaoSuframa = null,
                    MunicipioCodigoIBGE = transportadora?.TbcPfj?.GeoCeps?.GeoMunicipio?.CodMunicipioIbge == null
                        ? 0
                        : (int)GetCodMunicipioIbge(transportadora?.TbcPfj?.GeoCeps?.GeoMunicipio?.CodMunicipioIbge)!,
                    NomeFantasia = transportadora?.TbcPfj?.NomeFantasiaApelido,
                    Numero = transportadora?.TbcPfj?.Numero,
                    Obras = null,
                    PaisCodigoIBGE = DomePaisCodigoIBGE.BRASIL,
                    Telefone = transportadora?.TbcPfj?.TbcPfjTelefones?.FirstOrDefault()?.Telefone,
                    TipoParceiro = 0
                },
                PlacaVeiculo = null,
                ViaTransporte = src.TbcTransportadora.LxViaTransporte.ToString(),
                EspecieVolume = null,
                Quantidade = 0,
                PesoBruto = null,
                PesoLiquido = Convert.ToDouble(src.LnfNotaFiscalItemSaidas
                    .Select(s => s.PesoLiquido).Sum()),
                Marca = null,
                Numero = null,
                Estado = null,
                TipoFrete = GetTipoFrete(src.LxModalidadeFrete),
                NaturezaFrete = null,
                TipoCTe = null,
                ChaveCTe = null,
                ChaveCTeReferencia = null,
                Exportacao = null
            };
        }
    }

    /// <summary>
    /// Values 1, 2 and 100 become 1, and 3 becomes 2. Values 4 and 9 keep their own number. Any
    /// other value, such as 0 or 5, yields null.
    /// </summary>
    public static int? GetTipoFrete(int tipoFrete)
    {
        int? tipoFreteDome = null;
        switch (tipoFrete)
        {
            case 1:
                tipoFreteDome = 1;
                break;
            case 2:
                tipoFreteDome = 1;
                break;
            case 9:
                tipoFreteDome = 9;
                break;
            case 4:
                tipoFreteDome = 4;
                break;
            default:
                if (tipoFrete == 100)
                {
                    tipoFreteDome = 1;
                }
                else if (tipoFrete == 3) //Ambos
                {
                    tipoFreteDome = 2;
                }

                break;
        }

        return tipoFreteDome;
    }

    /// <summary>
    /// Removes each two-character "//" sequence and each "-", then parses the rest as an int. For
    /// example, "123-456" becomes 123456. A single "/" is not removed, so "12/34" fails to parse.
    /// Null or empty input, other characters, or numbers beyond int range all give null.
    /// </summary>
    private static int? AdicionarInscricaoEstadual(string inscricaoEstadual)
    {
        if (!string.IsNullOrEmpty(inscricaoEstadual))
        {
            inscricaoEstadual = inscricaoEstadual.Replace("//", string.Empty).Replace("-", string.Empty);
            if (int.TryParse(inscricaoEstadual, out var result))
            {
                return result;
            }
        }

        return null;
    }

    /// <summary>
    /// The guard tests the OperacaoFinalidade object, but the switch reads IdOperacaoFinalidade.
    /// When the object is null, FinalidadeNotaFiscal keeps its earlier value.
    /// </summary>
    private void AfterOperacaoFinalidade(LnfNotaFiscalSaidaRequestQuery.Item src, AddDocumentoFiscalCommand dest)
    {
        if (src.OperacaoFinalidade != null)
        {
            switch (src.IdOperacaoFinalidade)
            {
                // Both id 3 and any unlisted id map to 1, so they cannot be told apart afterwards.
                case 3: //Ajuste
                    dest.FinalidadeNotaFiscal = 1;
                    break;
                case 2: //Devolução
                    dest.FinalidadeNotaFiscal = 2;
                    break;
                case 4: //Complementar
                    dest.FinalidadeNotaFiscal = 4;
                    break;
                default: //Normal
                    dest.FinalidadeNotaFiscal = 1;
                    break;
            }
        }
    }

    private void AfterSituacao(LnfNotaFiscalSaidaRequestQuery.Item src, AddDocumentoFiscalCommand dest)
    {
        if (src.LxStatusNfe == null)
        {
            return;
        }

        // Status 8 maps to 0, 11 to 2, 12 to 5 and 13 to 4. Any other status leaves Situacao
        // unchanged.
        switch (src.LxStatusNfe)
        {
            case 8:
                dest.Situacao = 0;
                break;
            case 11:
                dest.Situacao = 2;
                break;
            case 12:
                dest.Situacao = 5;
                break;
            case 13:
                dest.Situacao = 4;
                break;
        }
    }

    /// <summary>
    /// Builds the partner from the issuer record and splits CnpjCpf by length in the same way as
    /// the carrier. Here a missing municipality code stays null rather than 0. The phone number
    /// comes from FoneFixo, not from a phone list.
    /// </summary>
    private void AfterParceiro(LnfNotaFiscalSaidaRequestQuery.Item src, AddDocumentoFiscalCommand dest)
    {
        if (src.TbcPfjEmissor == null)
        {
            return;
        }
        
        var emissor = src.TbcPfjEmissor;
        dest.Parceiro = new AddParceiroCommand
        {
            Bairro = emissor?.Bairro,
            Cep = emissor?.Cep,
            Cnpj = string.IsNullOrEmpty(emissor?.CnpjCpf) || !(emissor?.CnpjCpf.Length > 11) ? null : emissor?.CnpjCpf,
            Codigo = emissor?.CodigoPfj.Trim(),
            CodigoCNAE = null,
            Complemento = emissor?.Complemento,
            Cpf = string.IsNullOrEmpty(emissor?.CnpjCpf) || !(emissor?.CnpjCpf.Length <= 11) ? null : emissor?.CnpjCpf,
            Ddd = emissor?.DddFixo,
            Email = emissor?.Email,
            Endereco = emissor?.Logradouro ?? "Endereço não cadastrado",
            Nome = emissor?.RazaoSocialNomeCompleto,
            IndCPRB = null,
            InscricaoEstadual = null,
            InscricaoMunicipal = null,
            InscricaoSuframa = null,
            MunicipioCodigoIBGE = GetCodMunicipioIbge(emissor.GeoCeps?.GeoMunicipio?.CodMunicipioIbge),
            NomeFantasia = emissor?.NomeFantasiaApelido,
            Numero = emissor?.Numero,
            Obras = null,
            PaisCodigoIBGE = DomePaisCodigoIBGE.BRASIL,
            Telefone = emissor?.FoneFixo,
            TipoParceiro = 0
        };
    }

    /// <summary>
    /// Converts the flag into the 1/0 integer form the destination uses.
    /// </summary>
    protected static int IndicaNotaPropria(bool indicaNotaPropria)
    {
        return indicaNotaPropria ? 1 : 0;
    }
    
    /// <summary>
    /// Null passes through as null. Other text goes through Convert.ToInt32, so "1234567" gives
    /// 1234567, while non-numeric text throws FormatException.
    /// </summary>
    public static int? GetCodMunicipioIbge(string codIbge)
    {
        if (codIbge == null)
        {
            return null;
        }

        return Convert.ToInt32(codIbge);
    }

    /// <summary>
    /// The list must be non-null, since both lookups enumerate it directly. When several addresses
    /// are marked principal, the first of them is returned.
    /// </summary>
    public static TbcPfjEndereco GetTbcPfjEndereco(List<TbcPfjEndereco> enderecos)
    {
        // The result is the principal address, else the first one, and null for an empty list.
        var endereco = enderecos.Where(x => x.IndicaPrincipal).FirstOrDefault();
        if (endereco == null)
        {
            endereco = enderecos.FirstOrDefault();
        }

        return endereco;
    }
}

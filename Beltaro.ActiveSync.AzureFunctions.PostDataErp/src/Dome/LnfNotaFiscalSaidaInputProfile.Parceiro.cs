/*
 * Builds Dome command objects for an outgoing invoice from NeoX query data: a partner registration
 * command from a TbcPfj record and an operation command from a request item. Both helpers return
 * null when their input is null. The partner street comes from the address chosen by
 * GetTbcPfjEndereco.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome;

/// <summary>
///     Classe de mapeamento Neox para Dome - Pendência de operação (NOTAFISCALSAIDA)
/// </summary>
public partial class LnfNotaFiscalSaidaInputProfile : Profile
{
    private static AddParceiroCommand? AdicionarParceiro(TbcPfj? dadoParceiro = null)
    {
        if (dadoParceiro is null)
            return null;

        // The address may be null. Endereco then falls back to the fixed text "Endereço não
        // cadastrado".
        var endereco = GetTbcPfjEndereco(dadoParceiro.TbcPfjEnderecos);

        // CnpjCpf is routed by length. An 11-character value goes to Cpf and Cnpj stays null. A
        // 14-character value goes to Cnpj. A null or empty value leaves both null. The country is
        // always Brasil and TipoParceiro is always 2.
        return new AddParceiroCommand
        {
            Bairro = dadoParceiro?.Bairro,
            Cep = dadoParceiro?.Cep,
            Cnpj = string.IsNullOrEmpty(dadoParceiro?.CnpjCpf) || dadoParceiro?.CnpjCpf.Length <= 11
                ? null
                : dadoParceiro?.CnpjCpf,
            Codigo = dadoParceiro?.CodigoPfj?.Trim(),
            CodigoCNAE = null,
            Complemento = dadoParceiro?.Complemento,
            Cpf = string.IsNullOrEmpty(dadoParceiro?.CnpjCpf) || dadoParceiro?.CnpjCpf.Length > 11
                ? null
                : dadoParceiro?.CnpjCpf,
            Ddd = dadoParceiro?.DddFixo,
            Email = dadoParceiro?.Email,
            Endereco = endereco?.Logradouro ?? "Endereço não cadastrado",
            Nome = dadoParceiro?.RazaoSocialNomeCompleto,
            IndCPRB = null,
            InscricaoEstadual = null,
            InscricaoMunicipal = null,
            InscricaoSuframa = null,
            MunicipioCodigoIBGE = GetCodMunicipioIbge(dadoParceiro?.GeoCeps?.GeoMunicipio?.CodMunicipioIbge),
            NomeFantasia = dadoParceiro?.NomeFantasiaApelido,
            Numero = dadoParceiro?.Numero,
            Obras = null,
            PaisCodigoIBGE = DomePaisCodigoIBGE.BRASIL,
            Telefone = dadoParceiro?.FoneFixo,
            TipoParceiro = 2
        };
    }

    private static AddOperacaoCommand? AddOperacao(LnfNotaFiscalSaidaRequestQuery.Item src)
    {
        if (src is null)
            return null;

        // Armas, Medicamentos and Veiculos are all set to null, so the command carries no data
        // from src.
        return new AddOperacaoCommand
        {
            Armas = null,
            Medicamentos = null,
            Veiculos = null
        };
    }
}

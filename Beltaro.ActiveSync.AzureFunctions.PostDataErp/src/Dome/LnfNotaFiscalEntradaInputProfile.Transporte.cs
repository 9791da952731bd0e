/*
 * Converts the carrier and freight data of an inbound fiscal-note query item into the transport
 * section of an AddDocumentoFiscalCommand, and adds small static conversion helpers.
 * AfterTransporte builds the whole AddTransporteCommand in one expression from the item's carrier
 * and its TbcPfj record. It totals the net weight of the note's items and maps the freight
 * modality through GetTipoFrete. GetCodMunicipioIbge parses the IBGE municipality code, and the
 * other helpers convert a flag or pick an address.
 */
#nullable enable
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome
{
    public partial class LnfNotaFiscalEntradaInputProfile : Profile
    {
        /// <summary>
        /// Writes dest.Transporte only when a carrier exists; otherwise dest is left unchanged.
        /// </summary>
        private void AfterTransporte(LnfNotaFiscalEntradaRequestQuery.Item src, AddDocumentoFiscalCommand dest)
        {
            // After this guard transp is non-null, but TbcPfj may still be null and is
            // dereferenced directly only in the CnpjCpf length checks.
            if(src.TbcTransportadora is null)
            {
                return;
            }

            // Fields with no source value are set explicitly to null, or to default for
            // Quantidade.
            var transp = src.TbcTransportadora;
            // PesoLiquido sums PesoLiquido across every item of the note. The Cnpj and Cpf fields
            // split CnpjCpf by length: a 14-character value goes to Cnpj and an 11-character value
            // goes to Cpf, so at most one of them is filled. MunicipioCodigoIBGE falls back to 0
            // when the code is missing; otherwise "1234567" becomes 1234567. Telefone takes the
            // first phone whose Inativo is false.
            dest.Transporte = new AddTransporteCommand
            {
                PlacaVeiculo = null,
                ViaTransporte = src.TbcTransportadora.LxViaTransporte.ToString(),
                EspecieVolume = null,
                Quantidade = default,
                PesoBruto = null,
                PesoLiquido = Convert.ToDouble(src.LnfNotaFiscalItemEntradas.Sum(s => s.PesoLiquido)),
                Marca = null,
                Numero = null,
                Estado = null,
                TipoFrete = GetTipoFrete(src.LxModalidadeFrete),
                NaturezaFrete = null,
                TipoCTe = null,
                ChaveCTe = null,
                ChaveCTeReferencia = null,
                Exportacao = null,
                Transportadora = new AddTransportadoraCommand
                {
                    Bairro = transp?.TbcPfj?.Bairro,
                    Cep = transp?.TbcPfj?.Cep,
                    Cnpj = !string.IsNullOrEmpty(transp?.TbcPfj?.CnpjCpf) && transp.TbcPfj.CnpjCpf.Length > 11 ? transp.TbcPfj.CnpjCpf : null,
                    Codigo = transp?.TbcPfj?.CodigoPfj,
                    CodigoCNAE = null,
                    Complemento = transp.TbcPfj?.Complemento,
                    Cpf = !string.IsNullOrEmpty(transp?.TbcPfj?.CnpjCpf) && transp.TbcPfj.CnpjCpf.Length <= 11 ? transp.TbcPfj.CnpjCpf : null,
                    Ddd = transp.TbcPfj?.DddFixo,
                    Email = transp.TbcPfj?.Email,
                    Endereco = transp?.TbcPfj?.Logradouro,
                    Nome = transp?.TbcPfj?.RazaoSocialNomeCompleto,
                    InscricaoEstadual = null,
                    InscricaoMunicipal = null,
                    InscricaoSuframa = null,
                    MunicipioCodigoIBGE = transp == null || transp.TbcPfj?.GeoCeps?.GeoMunicipio?.CodMunicipioIbge == null ? 0 : GetCodMunicipioIbge(transp?.TbcPfj?.GeoCeps?.GeoMunicipio?.CodMunicipioIbge).Value,
                    NomeFantasia = transp?.TbcPfj?.NomeFantasiaApelido,
                    Numero = transp?.TbcPfj?.Numero,
                    Obras = null,
                    PaisCodigoIBGE = DomePaisCodigoIBGE.BRASIL,
                    Telefone = transp?.TbcPfj?.TbcPfjTelefones?.Where(x => x.Inativo == false)?.FirstOrDefault()?.Telefone,
                    TipoParceiro = 0,
                },
            };
        }

        /// <summary>
        /// Convert.ToInt32 throws on a non-numeric string, so a malformed code fails the whole
        /// mapping.
        /// </summary>
        public static int? GetCodMunicipioIbge(string codIbge) => codIbge == null ? null : Convert.ToInt32(codIbge);
        /// <summary>
        /// Collapses several modality codes into one: 1, 2 and 100 map to 1, 3 maps to 2, 4 and 9
        /// pass through, and anything else such as 5 yields null.
        /// </summary>
        public static int? GetTipoFrete(int tipoFrete) => tipoFrete switch
        {
            1 or 2 or 100 => 1,
            3 => 2,
            4 => 4,
            9 => 9,
            _ => null,
        };

        /// <summary>
        /// Maps true to 1 and false to 0.
        /// </summary>
        public static int IndicaNotaPropria(bool indicaNotaPropria) => indicaNotaPropria ? 1 : 0;

        /// <summary>
        /// Prefers the address flagged IndicaPrincipal and otherwise falls back to the first in
        /// list order; an empty list returns null.
        /// </summary>
        public static TbcPfjEndereco GetTbcPfjEndereco(List<TbcPfjEndereco> enderecos)
        {
            TbcPfjEndereco clienteEndereco = enderecos.FirstOrDefault(x => x.IndicaPrincipal);

            if (clienteEndereco == null)
                clienteEndereco = enderecos.FirstOrDefault();

            return clienteEndereco;
        }
    }
}

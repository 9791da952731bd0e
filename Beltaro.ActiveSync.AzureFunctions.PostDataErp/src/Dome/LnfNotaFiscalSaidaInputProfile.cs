/*
 * Turns an outgoing-invoice query Item into an AddDocumentoFiscalCommand through a single
 * AutoMapper map registered by the constructor. Direct members come from the Item and its nested
 * TbcPjsa and TbcNlEmpr objects, a few are pinned to constants, and IgnoreDomeSemValorNeoX handles
 * destination members with no source. A chain of AfterMap steps then fills the nested parts of the
 * command, such as partners, totals, items and transport complements. Redispatch carriers become
 * transport complements through AdicionarTransporte, which builds the partner and clears every
 * freight value.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Application.Helpers;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome.Enum;
using System;
using System.Collections.Generic;
using static Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.LnfNotaFiscalSaidaRequestQuery;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome
{
    public partial class LnfNotaFiscalSaidaInputProfile : Profile
    {
        #region Propriedades

        private readonly string MSG_ENDERECO_NAO_PREENCHIDO = "Endereço não cadastrado";

        #endregion

        #region Construtor & Métodos de manipulação das requisições

        public LnfNotaFiscalSaidaInputProfile()
        {
            // With this set, a null source collection maps to a null destination collection rather
            // than an empty one, so the AfterMap steps below must check collections for null
            // themselves.
            AllowNullCollections = true;
            NotaFiscalSaidaDome();
        }

        #endregion

        #region Métodos de Conversão de Objetos

        private void NotaFiscalSaidaDome()
        {
            // Operacao and EmitidaContribuinte are fixed at 1 and IndIntermediario at 0 for every
            // Item. CodigoContribuinte falls back to the CPF only when the CNPJ is null, so an
            // empty CNPJ string still wins. The AfterMap actions run in the listed order after
            // member mapping, so a later one can overwrite what an earlier one set on dest.
            CreateMap<Item, AddDocumentoFiscalCommand>()
                   .ForPath(dest => dest.CodigoEmpresa, m => m.MapFrom(src => src.TbcPjsa.Cgce.ToStringTrimOrEmpty()))
                   .ForPath(dest => dest.CodigoContribuinte, m => m.MapFrom(src => src.TbcPjsa.Cnpj ?? src.TbcPjsa.Cpf))
                   .ForPath(dest => dest.InscricaoMunicipal, m => m.MapFrom(src => src.TbcPjsa.Cmun.ToStringTrimOrEmpty()))
                   .ForPath(dest => dest.Operacao, m => m.MapFrom(src => 1))
                   .ForPath(dest => dest.EmitidaContribuinte, m => m.MapFrom(src => 1))
                   .ForPath(dest => dest.Serie, m => m.MapFrom(src => src.Seop.ToStringTrimOrEmpty()))
                   .ForPath(dest => dest.Modelo, m => m.MapFrom(src => src.TbcNlEmpr.Modnf))
                   .ForPath(dest => dest.NumeroDocumento, m => m.MapFrom(src => src.Nfop))
                   .ForPath(dest => dest.ChaveNFe, m => m.MapFrom(src => src.CHAVE_NFE.ToStringTrimOrEmpty()))
                   .ForPath(dest => dest.DataEmissao, m => m.MapFrom(src => src.Dtop))
                   .ForPath(dest => dest.DataEntradaSaida, m => m.MapFrom(src => src.EMIS))
                   .ForPath(dest => dest.DataCancelamento, m => m.MapFrom(src => src.DtcancelamentoEx))
                   .ForPath(dest => dest.MotivoCancelamento, m => m.MapFrom(src => src.Motivocanc.ToStringTrimOrEmpty()))
                   .ForPath(dest => dest.InscricaoEstadualDestinatario, m => m.MapFrom(src => ObterInscricaoEstadualDestinatario(src)))
                   .ForPath(dest => dest.IndIntermediario, m => m.MapFrom(src => 0))
                   .IgnoreDomeSemValorNeoX()
                   .AfterMap(AfterParceiro)
                   .AfterMap(AfterOperacaoFinalidade)
                   .AfterMap(AfterSituacao)
                   .AfterMap(AfterTotais)
                   .AfterMap(AfterTransporte)
                   .AfterMap(AfterCobranca)
                   .AfterMap(AfterInformacoesAdicionais)
                   .AfterMap(AfterItens)
                   .AfterMap(AfterParceiros)
                   .AfterMap(AfterImpostosRetidos)
                   .AfterMap(AfterComplementosConhecimentoTransporte)
                   .AfterMap(AfterNotasFiscaisConhecimentoTransporte);
        }

        #region ComplementoConhecimentoTransporte

        /// <summary>
        /// The list is created only when the item collection has entries; with a null or empty
        /// collection, ComplementosConhecimentoTransporte keeps whatever value earlier mapping gave
        /// it. Otherwise it holds at most one entry, the redispatch carrier typed as
        /// TransportadoraRedeDespacho with SemFrete freight.
        /// </summary>
        private void AfterComplementosConhecimentoTransporte(
            Item src,
            AddDocumentoFiscalCommand dest)
        {
            if (src.LnfNotaFiscalItemSaidas != null && src.LnfNotaFiscalItemSaidas.Count > 0)
            {
                dest.ComplementosConhecimentoTransporte = new List<AddComplementosConhecimentoTransporteCommand>();

                if (src.TbcRedespacho is not null)
                {
                    dest.ComplementosConhecimentoTransporte.Add(AdicionarTransporte(
                            src.TbcRedespacho.TbcPfj,
                            TipoTransportadoDOME.TransportadoraRedeDespacho,
                            TipoFreteDome.SemFrete)
                        );
                }
            }
        }

        #endregion

        #region NotasFiscaisConhecimentoTransporte

        private void AfterNotasFiscaisConhecimentoTransporte(
            Item src,
            AddDocumentoFiscalCommand dest)
        {
            if (src.LnfNotaFiscalItemSaidas is not null)
            {
                var count = src.LnfNotaFiscalItemSaidas.Count;
            }
        }

        #endregion

        #endregion

        #region Métodos

        /// <summary>
        /// When TbcPfj exists, the value is the state registration from its TbcPjsa, reduced to
        /// digits by StringOnlyNumbers. Otherwise Nedp is parsed as an int: "4512" yields 4512,
        /// while "45-12", null or an out-of-range number yields 0, so this branch never returns
        /// null.
        /// </summary>
        private static int? ObterInscricaoEstadualDestinatario(Item src)
        {
            return src.TbcPfj != null ? src.TbcPfj.TbcPjsa.NumeroInscricaoEstadual.StringOnlyNumbers() : Int32.TryParse(src.Nedp, out var value) ? value : 0;
        }

        /// <summary>
        /// A null tbc yields a null complement before anything is allocated. The partner slot that
        /// the chosen type does not use is explicitly set to null.
        /// </summary>
        private static AddComplementosConhecimentoTransporteCommand AdicionarTransporte(TbcPfj tbc, TipoTransportadoDOME tipoTransportadoDOME, TipoFreteDome tipoFreteDome)
        {
            if (tbc == null)
                return null;

            var transporte = new AddComplementosConhecimentoTransporteCommand();

            // Only these types and TransportadorPrestador set a partner; any other type leaves both
            // partners at their defaults.
            if (tipoTransportadoDOME == TipoTransportadoDOME.TransportadorPropriaEmpresaCTE
                || tipoTransportadoDOME == TipoTransportadoDOME.TransportadoraRedeDespacho)
            {
                transporte.ParceiroConsignatario = null;
                transporte.ParceiroRedespeacho = AdicionarParceiro(tbc);
                // TipoParceiro is set on the object AdicionarParceiro returns, so that call must
                // return a non-null partner here or this line throws.
                transporte.ParceiroRedespeacho.TipoParceiro = 2;
            }
            if (tipoTransportadoDOME == TipoTransportadoDOME.TransportadoraPrestador)
            {
                transporte.ParceiroRedespeacho = null;
                transporte.ParceiroConsignatario = AdicionarParceiro(tbc);
                transporte.ParceiroConsignatario.TipoParceiro = 2;
            }

            // Every location, vehicle and freight amount is cleared, so the complement carries
            // only the partner and the freight type.
            transporte.MunicipioOrigemCodigoIBGE = null;
            transporte.MunicipioDestinoCodigoIBGE = null;
            // The freight type is stored as the enum's underlying integer, not its name.
            transporte.TipoFrete = (int)tipoFreteDome;
            transporte.EstadoPlacaVeiculo = null;
            transporte.PlacaVeiculo = null;
            transporte.ValorLiquidoFrete = null;
            transporte.ValorTotalFrete = null;
            transporte.ValorSECCAT = null;
            transporte.ValorDespacho = null;
            transporte.ValorPedagio = null;
            transporte.ValorOutros = null;

            return transporte;
        }

        #endregion
    }
}

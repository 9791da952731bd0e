/*
 * Fills the partner (parceiro), transport, purpose and status parts of a Dome
 * AddDocumentoFiscalCommand from a NeoX inbound invoice query item, inside an AutoMapper profile.
 * Each After method reads the source item and writes fields on the destination command.
 * AdicionarParceiro turns a TbcPfj record into an AddParceiroCommand, and the transport builders
 * reuse it. Address and IBGE municipality code come from the shared helpers GetTbcPfjEndereco and
 * GetCodMunicipioIbge. Source enum codes are turned into Dome integer codes by switch statements.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome.Enum;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Dependencies.HttpClient;
using Microsoft.Extensions.Logging;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome
{
    public partial class LnfNotaFiscalEntradaInputProfile : Profile
    {
        private void AfterNotasFiscaisConhecimentoTransporte(LnfNotaFiscalEntradaRequestQuery.Item src, AddDocumentoFiscalCommand dest)
        {
            if (src.LnfNotaFiscalItemEntradas != null)
            {
                var _ = src.LnfNotaFiscalItemEntradas.Count;
            }
        }

        /// <summary>
        /// Returns null for a null record. Otherwise the freight type's underlying integer becomes
        /// TipoTransporte, DataEmissao is the local current time, and the numeric fields start at
        /// zero. All four party slots are built from the same record. tipoTransportadoDOME is
        /// accepted but not read here.
        /// </summary>
        private AddNotasFiscaisConhecimentoTransporteCommand AdicionarTransporteNota(TbcPfj src, TipoTransportadoDOME tipoTransportadoDOME, TipoFreteDome tipoFreteDome)
        {
            if (src != null)
            {
                return new AddNotasFiscaisConhecimentoTransporteCommand
                {
                    TipoTransporte = (int)tipoFreteDome,
                    Modelo = null,
                    Serie = null,
                    Numero = 0,
                    DataEmissao = DateTime.Now,
                    ValorTotal = 0,
                    ValorMercadoria = 0,
                    QuantidadeVolumes = 0,
                    PesoBruto = 0,
                    PesoLiquido = 0,
                    Despacho = null,
                    Remetente = AdicionarNotaFiscalEmpresa(src),
                    Destinatario = AdicionarNotaFiscalEmpresa(src),
                    Coleta = AdicionarNotaFiscalEmpresa(src),
                    Entrega = AdicionarNotaFiscalEmpresa(src)
                };
            }
            return null;
        }
        private static AddConhecimentoTransporteNotaFiscalEmpresa AdicionarNotaFiscalEmpresa(TbcPfj src)
        {
            return null;
        }
        /// <summary>
        /// Returns null for a null record. Redespacho fills only the redispatch partner and
        /// TransportadoraPrestador fills only the consignee. Any other value leaves both partner
        /// properties unassigned, while the remaining fields are still set.
        /// </summary>
        private AddComplementosConhecimentoTransporteCommand AdicionarTransporte(TbcPfj tbc, TipoTransportadoDOME tipoTransportadoDOME, TipoFreteDome tipoFreteDome)
        {
            if (tbc != null)
            {
                var item = new AddComplementosConhecimentoTransporteCommand();
                if (tipoTransportadoDOME == TipoTransportadoDOME.Redespacho)
                {
                    item.ParceiroConsignatario = null;
                    // tbc was checked for null above, so AdicionarParceiro returns an object and
                    // setting TipoParceiro on the next line cannot hit a null reference.
                    item.ParceiroRedespeacho = AdicionarParceiro(tbc);
                    item.ParceiroRedespeacho.TipoParceiro = 2;
                }
                if (
                    tipoTransportadoDOME == TipoTransportadoDOME.TransportadoraPrestador
                )
                {
                    item.ParceiroRedespeacho = null;
                    item.ParceiroConsignatario = AdicionarParceiro(tbc);
                    item.ParceiroConsignatario.TipoParceiro = 2;
                }
                item.MunicipioOrigemCodigoIBGE = null;
                item.MunicipioDestinoCodigoIBGE = null;
                // TipoFrete stores the enum's underlying integer rather than the enum itself.
                item.TipoFrete = (int)tipoFreteDome;
                item.EstadoPlacaVeiculo = null;
                item.PlacaVeiculo = null;
                item.ValorLiquidoFrete = null;
                item.ValorTotalFrete = null;
                item.ValorSECCAT = null;
                item.ValorDespacho = null;
                item.ValorPedagio = null;
                item.ValorOutros = null;
                return item;
            }
            return null;
        }

        /// <summary>
        /// A null record yields null. The single CnpjCpf field is split by length: more than 11
        /// characters goes to Cnpj, 11 or fewer goes to Cpf, and null or empty leaves both null.
        /// For example, a 14-character value becomes Cnpj and an 11-character value becomes Cpf.
        /// Codigo is trimmed, and Telefone is the first phone whose Inativo is false, or null if
        /// there is none. Endereco falls back to MSG_ENDERECO_NAO_PREENCHIDO when no address street
        /// is found.
        /// </summary>
        private AddParceiroCommand AdicionarParceiro(TbcPfj dadoParceiro = null)
        {
            if (dadoParceiro == null)
                return null;
            try
            {
                var enderecoTbc = GetTbcPfjEndereco(dadoParceiro.TbcPfjEnderecos);

                return new AddParceiroCommand
                {
                    Bairro = dadoParceiro?.Bairro,
                    Cep = dadoParceiro?.Cep,
                    Cnpj = !string.IsNullOrEmpty(dadoParceiro?.CnpjCpf) && dadoParceiro?.CnpjCpf.Length > 11 ? dadoParceiro?.CnpjCpf : null,
                    Codigo = dadoParceiro?.CodigoPfj?.Trim(),
                    CodigoCNAE = null,
                    Complemento = dadoParceiro?.Complemento,
                    Cpf = !string.IsNullOrEmpty(dadoParceiro?.CnpjCpf) && dadoParceiro?.CnpjCpf.Length <= 11 ? dadoParceiro?.CnpjCpf : null,
                    Ddd = dadoParceiro?.DddFixo,
                    Email = dadoParceiro?.Email,
                    Endereco = enderecoTbc?.Logradouro ?? MSG_ENDERECO_NAO_PREENCHIDO,
                    Nome = dadoParceiro?.RazaoSocialNomeCompleto,
                    IndCPRB = null,
                    InscricaoEstadual = null,
                    InscricaoMunicipal = null,
                    InscricaoSuframa = null,
                    MunicipioCodigoIBGE = GetCodMunicipioIbge(dadoParceiro?.GeoCeps?.GeoMunicipio?.CodMunicipioIbge),
                    NomeFantasia = dadoParceiro?.NomeFantasiaApelido,
                    Numero = enderecoTbc?.Numero,
                    Obras = null,
                    PaisCodigoIBGE = DomePaisCodigoIBGE.BRASIL,
                    Telefone = dadoParceiro?.TbcPfjTelefones?.Where(x => x.Inativo == false)?.FirstOrDefault()?.Telefone,
                    TipoParceiro = 2
                };
            }
            catch (Exception ex)
            {
                // Only the original exception's message is carried into the new exception,
                // prefixed with this method's signature so the log shows where the mapping failed.
                throw new Exception($"Erro em (private AddParceiroCommand AdicionarParceiro) -> {ex.Message}");
            }
        }

        private void AfterImpostosRetidos(LnfNotaFiscalEntradaRequestQuery.Item src, AddDocumentoFiscalCommand dest)
        {
            if (src.LnfNotaFiscalItemEntradas != null)
            {
                var _ = src.LnfNotaFiscalItemEntradas.Count;
            }
        }

        /// <summary>
        /// Builds the emitter through AdicionarParceiro and then changes TipoParceiro from that
        /// method's 2 to 0. The null check above ensures AdicionarParceiro returns an object, so
        /// the assignment that follows does not throw.
        /// </summary>
        private void AfterParceiros(LnfNotaFiscalEntradaRequestQuery.Item src, AddDocumentoFiscalCommand dest)
        {
            if (src.TbcPfjEmissor == null)
                return;
            dest.Parceiro = AdicionarParceiro(src.TbcPfjEmissor);
            dest.Parceiro.TipoParceiro = 0;
        }

        /// <summary>
        /// Builds the same partner fields as AdicionarParceiro, but inline and with TipoParceiro 0.
        /// Unlike that method, Codigo is not trimmed. If both AfterParceiros and this method run,
        /// whichever runs last decides dest.Parceiro.
        /// </summary>
        private void AfterParceiro(LnfNotaFiscalEntradaRequestQuery.Item src, AddDocumentoFiscalCommand dest)
        {
            if (src.TbcPfjEmissor == null)
                return;

            try
            {
                var tbcPfjEmissor = src.TbcPfjEmissor;
                // The emitter is known to be non-null here, so the address helper is called with
                // its address list directly.
                var enderecoTbc = GetTbcPfjEndereco(tbcPfjEmissor.TbcPfjEnderecos);

                dest.Parceiro = new AddParceiroCommand
                {
                    Bairro = tbcPfjEmissor?.Bairro,
                    Cep = tbcPfjEmissor?.Cep,
                    Cnpj = !string.IsNullOrEmpty(tbcPfjEmissor?.CnpjCpf) && tbcPfjEmissor?.CnpjCpf.Length > 11 ? tbcPfjEmissor?.CnpjCpf : null,
                    Codigo = tbcPfjEmissor?.CodigoPfj,
                    CodigoCNAE = null,
                    Complemento = tbcPfjEmissor.Complemento,
                    Cpf = !string.IsNullOrEmpty(tbcPfjEmissor?.CnpjCpf) && tbcPfjEmissor?.CnpjCpf.Length <= 11 ? tbcPfjEmissor?.CnpjCpf : null,
                    Ddd = tbcPfjEmissor?.DddFixo,
                    Email = tbcPfjEmissor?.Email,
                    Endereco = enderecoTbc?.Logradouro ?? MSG_ENDERECO_NAO_PREENCHIDO,
                    Nome = tbcPfjEmissor?.RazaoSocialNomeCompleto,
                    IndCPRB = null,
                    InscricaoEstadual = null,
                    InscricaoMunicipal = null,
                    InscricaoSuframa = null,
                    MunicipioCodigoIBGE = GetCodMunicipioIbge(tbcPfjEmissor.GeoCeps?.GeoMunicipio?.CodMunicipioIbge),
                    NomeFantasia = tbcPfjEmissor?.NomeFantasiaApelido,
                    Numero = enderecoTbc?.Numero,
                    Obras = null,
                    PaisCodigoIBGE = DomePaisCodigoIBGE.BRASIL,
                    Telefone = tbcPfjEmissor?.TbcPfjTelefones?.Where(x => x.Inativo == false)?.FirstOrDefault()?.Telefone,
                    TipoParceiro = 0
                };
            }
            catch (Exception ex)
            {
                // Same wrapping as in AdicionarParceiro: only the message survives, prefixed with
                // this method's name.
                throw new Exception($"Erro em (private void AfterParceiro) -> {ex.Message}");
            }
        }

        /// <summary>
        /// A null IdOperacaoFinalidade leaves FinalidadeNotaFiscal untouched. Complementar, Ajuste
        /// and Devolucaoderetorno each map to their own Dome purpose. Any other id, including
        /// unknown ones, becomes NFeNormal.
        /// </summary>
        private void AfterOperacaoFinalidade(LnfNotaFiscalEntradaRequestQuery.Item src, AddDocumentoFiscalCommand dest)
        {
            if (src.IdOperacaoFinalidade != null)
            {
                switch (src.IdOperacaoFinalidade)
                {
                    case (int)EnumOperacaoFinalidade.Complementar:
                        dest.FinalidadeNotaFiscal = (int)FinalidadeNotaFiscalDomeNFEs.NfeComplementar;
                        break;
                    case (int)EnumOperacaoFinalidade.Ajuste:
                        dest.FinalidadeNotaFiscal = (int)FinalidadeNotaFiscalDomeNFEs.NfeAjuste;
                        break;
                    case (int)EnumOperacaoFinalidade.Devolucaoderetorno:
                        dest.FinalidadeNotaFiscal = (int)FinalidadeNotaFiscalDomeNFEs.DevolucaoRetorno;
                        break;
                    default:
                        dest.FinalidadeNotaFiscal = (int)FinalidadeNotaFiscalDomeNFEs.NFeNormal;
                        break;
                }
            }
        }

        /// <summary>
        /// Only four NFe statuses change dest.Situacao. A null status or any value not listed keeps
        /// whatever Situacao the destination already holds.
        /// </summary>
        private void AfterSituacao(LnfNotaFiscalEntradaRequestQuery.Item src, AddDocumentoFiscalCommand dest)
        {
            if (src.LxStatusNfe != null)
            {
                switch (src.LxStatusNfe)
                {
                    case (int)EnumTipoSituacaoNota.NaoPermitidaDeletar:
                        dest.Situacao = (int)EnumSituacao.Normal;
                        break;
                    // Both delete-permission states keep the existing Situacao. Only
                    // NaoPermitidaDeletar is mapped to Normal.
                    case (int)EnumTipoSituacaoNota.NaoPermitidaDeletarPagamentoRealizado:
                        break;
                    case (int)EnumTipoSituacaoNota.PermitidaDeletar:
                        break;
                    case (int)EnumTipoSituacaoNota.NFCancelada:
                        dest.Situacao = (int)EnumSituacao.Cancelado;
                        break;
                    case (int)EnumTipoSituacaoNota.NFDevolucao:
                        // A returned (devolução) note is recorded with the Dome status
                        // Desfigurado.
                        dest.Situacao = (int)EnumSituacao.Desfigurado;
                        break;
                    case (int)EnumTipoSituacaoNota.NFInutilizada:
                        dest.Situacao = (int)EnumSituacao.Inutilizado;
                        break;
                }
            }
        }

        private void AfterInformacoesAdicionais(LnfNotaFiscalEntradaRequestQuery.Item src, AddDocumentoFiscalCommand dest)
        {

        }
    }
}

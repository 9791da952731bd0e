/*
 * Builds and saves an incoming fiscal note record from a parsed NF-e envelope. It reads the
 * header, emitter, recipient, transport, payment and ICMS totals from the envelope. It resolves
 * the branch, emitter and recipient through the PFJ query and registers the carrier through the
 * transport command handler. Validation failures and duplicates raise AppException before the note
 * is added to the context. The note is added and SaveChanges is called at the end, so the caller
 * receives an entity that is already persisted.
 */
using AutoMapper;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Beltaro.NeoX.Domain.CommandHandlers;

public partial class AddNotaFiscalEntradaCommandHandler : ICommandHandler<AddNotaFiscalEntradaCommand, LnfNotaFiscalEntrada>
{
    /// <summary>
    /// notaPropria, xmlIntegro and lxorigemnf steer the finality, recipient and status fields,
    /// while idNotaMid and indicaGera are copied unchanged into ExIdMidNf and IndicaNfGera.
    /// </summary>
    private async Task<LnfNotaFiscalEntrada> CriaNotaFiscalEntrada(TEnviNFe nota, int idBeltaro, bool? notaPropria, bool xmlIntegro, short? lxorigemnf, long? idNotaMid, bool indicaGera)
    {
        var notaEntrada = new LnfNotaFiscalEntrada
        {
            IdBeltaro = idBeltaro,
        };

        var infnfe = nota.NFe.infNFe;
        var ide = infnfe.ide;
        var emitente = infnfe.emit;
        var transporte = infnfe.transp;
        // A recipient UF of "EX" marks an export note, and this flag decides how the recipient is
        // found or created below; dest and enderDest must be present.
        var notaExportacao = infnfe.dest.enderDest.UF == "EX";

        if (nota.ProtNFe != null)
        {
            var protocolo = nota?.ProtNFe?.infProt;
            // Authorization data is recorded only when the protocol status is "100"; any other
            // status leaves ProtocoloAutorizacao and DataHoraAutorizacaoNfe unset.
            if (protocolo != null && protocolo.cStat == "100")
            {
                notaEntrada.ProtocoloAutorizacao = protocolo.nProt.ToString();
                // .DateTime drops the offset and keeps the clock time as written in dhRecbto.
                notaEntrada.DataHoraAutorizacaoNfe = DateTimeOffset.Parse(protocolo.dhRecbto).DateTime;
            }
        }

        notaEntrada.VersaoNfeImportacao = infnfe.versao.ToString();
        notaEntrada.CnpjEmissor = emitente.Item;
        // nNF must be numeric, because long.Parse throws on an empty or non-numeric value.
        notaEntrada.NfNumero = long.Parse(ide.nNF);
        notaEntrada.NfSerie = ide.serie.ToString();
        notaEntrada.NaturezaOperacao = !string.IsNullOrEmpty(ide.natOp) ? ide.natOp : null;
        // The branch is the PFJ whose CNPJ/CPF equals the emitter's, and it must exist and have
        // both UF and country or the import stops.
        var filial = await _pfjQuery.ByCnpjCpf(notaEntrada.CnpjEmissor).AsQueryable().FirstOrDefaultAsync() ?? throw new AppException("Filial não encontrada!");

        if (filial.IdUf == null) throw new AppException("A Filial não possui UF informada.");

        if (filial.IdPais == null) throw new AppException("A Filial não possui País informado.");

        notaEntrada.IdFilialPfj = filial.IdPfj;

        // Export notes with notaPropria true get the fixed finality, other own notes map finNFe
        // through the switch, and third-party notes leave IdOperacaoFinalidade unset.
        if (notaExportacao && notaPropria == true)
        {
            notaEntrada.IdOperacaoFinalidade = 1000990; //CANCELAMENTO/ANULAÇÃO/SUSTAÇÃO/PROCESSADO_EM_EXCESSO/ATO_CONCESSRIO_CANCELADO/SINIESTO/DEVOLUÇÃO  
        }
        else if (notaPropria == true)
        {
            // Example: finNFe "4" maps to 1500990, which later triggers creation of referenced
            // coupons; a number outside 1–4 gives null.
            notaEntrada.IdOperacaoFinalidade = string.IsNullOrEmpty(ide.finNFe.ToString()) ? null : int.Parse(ide.finNFe) switch
            {
                1 => 1000990, //CANCELAMENTO/ANULAÇÃO/SUSTAÇÃO/PROCESSADO_EM_EXCESSO/ATO_CONCESSRIO_CANCELADO/SINIESTO/DEVOLUÇÃO  
                2 => 10009901, // COMPLEMENTO POR FALTA
                3 => 4999950, //SAIDA PARA ZONA FRANCA DE MANAUS
                4 => 1500990, //ENTRADA POR DEVOLUÇÃO
                _ => null
            };
        }

        // For export or own notes the recipient comes from the XML dest group; otherwise the
        // branch itself is used as recipient.
        if (notaExportacao || notaPropria == true)
        {
            var destinatario = infnfe.dest;
            TbcPfj pessoa = null;

            if (notaExportacao == true && !string.IsNullOrEmpty(destinatario.xNome))
            {
                //Atrela a uma existente se for estrangeiro e a mesma tiver o mesmmo nome
                pessoa = _pfjQuery.ByRazaoSocialNomeCompletoOrNomeFantasiaApelido(destinatario.xNome).AsQueryable().FirstOrDefault();
            }
            else if (!string.IsNullOrEmpty(destinatario.Item))
            {
                pessoa = _pfjQuery.ByCnpjCpf(destinatario.Item).AsQueryable().FirstOrDefault();
            }

            // When no existing PFJ matched, one is built from the XML recipient and passed to
            // ResolvePfj.
            if (pessoa == null)
            {
                var enderDest = destinatario.enderDest;

                // Whether Item is a CNPJ or a CPF chooses the fiscal indicator and tax regime
                // values below, and neither flag is set when Item is empty.
                var indIEPresentAvista = !string.IsNullOrEmpty(destinatario.Item) && destinatario.ItemElementName == ItemChoiceType3.CNPJ;
                var indIEPresentAprazo = !string.IsNullOrEmpty(destinatario.Item) && destinatario.ItemElementName == ItemChoiceType3.CPF;

                var _random = Guid.NewGuid();
                // A GUID string starts with 8 hex digits and a hyphen, so the first 11 characters
                // minus the hyphen give 10 hex digits, e.g. "1a2b3c4d-5e" becomes "1a2b3c4d5e".
                // Export recipients get this value as CnpjCpf and "EX" plus it as CodigoPfj.
                var codigoPJ = _random.ToString().Substring(0, 11).Replace("-", "");

                pessoa = _pfjQuery.ResolvePfj(new TbcPfj
                {
                    CodigoPfj = notaExportacao ? "EX" + codigoPJ : destinatario.Item,
                    CnpjCpf = notaExportacao ? codigoPJ : destinatario.Item,//Aqui tem que com o codigo PJ gerado
                    IndicaEstrangeiro = notaExportacao,
                    LxPfjFisicaJuridica = (byte?)(destinatario.ItemElementName == ItemChoiceType3.CPF ? 1 : 2),//1 = Pessoa Física, 2 = Pessoa Jurídica
                    IdIndicadorFiscalPfj = notaExportacao ? null :
                                    indIEPresentAvista ? (short?)11 : // CONTRIBUINTE_ISENTO
                                    indIEPresentAprazo ? (short?)99 : // CONTRIBUINTE_SERVICO_DE_COMUNICACAO
                                    null, // NAO_CONTRIBUINTE
                    IdRegimeTributario = notaExportacao ? null :
                                          indIEPresentAvista ? (short?)999 : // NORMAL
                                          indIEPresentAprazo ? (short?)99 : // OUTROS
                                          null, // SIMPLES_NACIONAL
                    NomeFantasiaApelido = destinatario.xNome,
                    RazaoSocialNomeCompleto = destinatario.xNome,
                    Logradouro = enderDest.xLgr,
                    Numero = enderDest.nro,
                    Cep = enderDest.CEP,
                    Uf = enderDest.UF.ToString(),
                    Pais = enderDest.xPais,
                    Bairro = enderDest.xBairro,
                    Municipio = enderDest.xMun
                }, true);
            }

            if (pessoa != null)
            {
                notaEntrada.IdPfjDestinatario = pessoa.IdPfj;
                notaEntrada.CnpjDestinatario = pessoa.CnpjCpf;
                notaEntrada.TbcPfjDestinatario = pessoa;
                // Marking the PFJ Unchanged keeps SaveChanges from inserting or updating it when
                // the note that references it is saved.
                this._context.Entry(pessoa).State = Microsoft.EntityFrameworkCore.EntityState.Unchanged;
            }

        }
        else
        {
            notaEntrada.IdPfjDestinatario = filial.IdPfj;
            notaEntrada.CnpjDestinatario = filial.CnpjCpf;
            notaEntrada.TbcPfjDestinatario = filial;
        }

        notaEntrada.TbcFilialPfj = filial.TbcFilial;

        // The access key is infNFe.Id without its "NFe" prefix, and an empty key skips this
        // duplicate check.
        var notaFiscalEntradaXml = infnfe.Id.Replace("NFe", "");

        if (!string.IsNullOrEmpty(notaFiscalEntradaXml))
        {
            var existe = _notaFiscalEntradaQuery.ByChaveNFe(notaFiscalEntradaXml).AsQueryable().Any();

            if (existe)
            {
                throw new AppException("Essa Nota de Entrada já existe.");
            }
        }

        TbcPfj tomador = null;

        if (notaEntrada.CnpjEmissor != null)
        {
            // Rejects a third-party note with lxorigemnf 1 whose emitter and recipient CNPJ are
            // equal.
            if (!string.IsNullOrEmpty(notaEntrada.CnpjDestinatario) && notaEntrada.CnpjEmissor == notaEntrada.CnpjDestinatario && notaPropria != true && lxorigemnf == 1)
            {
                throw new AppException("Essa Nota não pode ser importada, mesmo Emissor/Destinatário.");
            }
            // The emitter PFJ may be missing here, but without it the series check below fails.
            tomador = await _pfjQuery.ByCnpjCpf(emitente.Item).AsQueryable().FirstOrDefaultAsync();
        }

        if (tomador != null)
        {
            notaEntrada.IdPfjEmissor = tomador.IdPfj;
            notaEntrada.TbcPfjEmissor = tomador;
            // As with the recipient, the emitter PFJ is only referenced and is not written on
            // save.
            this._context.Entry(tomador).State = Microsoft.EntityFrameworkCore.EntityState.Unchanged;
        }

        if (transporte != null)
        {
            var cmd = new AddTbcTransportadoraCommand
            {
                Transportadora = nota.NFe.infNFe.transp.transporta
            };
            // The carrier is registered through the transport handler, and IdTransportadora is set
            // only when the handler returns one.
            var transportadora = await _transpHandler.Handle(cmd, default(CancellationToken));

            if (transportadora != null)
            {
                notaEntrada.IdTransportadora = transportadora.IdTransportadora;
            }

            var volumes = transporte.vol;
            var volumePeso = 0.0M;
            var volumeLiquido = 0.0M;

            if (volumes?.Length > 0)
            {
                foreach (var volume in volumes)
                {
                    volumePeso += decimal.Parse($"0{volume.pesoB}");
                    volumeLiquido += decimal.Parse($"0{volume.pesoL}");
                }
            }

        }

        // Own notes get status 3; for other notes xmlIntegro chooses between 1 and 7.
        notaEntrada.LxStatusRecebimento = notaPropria == true ? (byte)3 : xmlIntegro ? (byte)1 : (byte)7;

        // A missing origin defaults to 3.
        notaEntrada.LxOrigemNf = lxorigemnf == null ? (short)3 : lxorigemnf;

        notaEntrada.DataEmissao = DateTimeOffset.Parse(ide.dhEmi).DateTime;

        // If dhSaiEnt is absent or cannot be parsed, the entry/exit date falls back to the
        // emission date.
        try
        {
            notaEntrada.DataEntradaSaida = DateTimeOffset.Parse(ide.dhSaiEnt).DateTime;
        }
        catch
        {
            notaEntrada.DataEntradaSaida = notaEntrada.DataEmissao;
        }

        // The fiscal date always equals the emission date.
        notaEntrada.DataFiscal = notaEntrada.DataEmissao;

        notaEntrada.EcfChaveNfeLoja = null;
        notaEntrada.EcfModelo = null;
        notaEntrada.EcfNrCoo = null;
        notaEntrada.EcfNrOrdem = null;
        notaEntrada.IdCondicaoPagamento = null; // 1 vista, 0 a prazo...
        notaEntrada.IdModeloFiscal = 1055;
        notaEntrada.IdPfjAOrdem = null;
        notaEntrada.IdPfjSacado = null;
        notaEntrada.IdRedespacho = null;
        notaEntrada.IndicaNfIntegrada = true;
        notaEntrada.IndicaNfPropria = notaPropria == true;
        notaEntrada.IdDocumentoTipo = 2011;
        notaEntrada.LxStatusNfe = 8;

        // A series is required: without a series or an emitter PFJ, or when no series matches the
        // emitter CNPJ, series code and model 1055, the import fails.
        if (!string.IsNullOrEmpty(notaEntrada.NfSerie) && notaEntrada.TbcPfjEmissor != null)
        {
            notaEntrada.IdDocSerie = _mvdDocumentoSerieFilialQuery.ByCnpjFilial(notaEntrada.TbcPfjEmissor.CnpjCpf).ByCodSerie(notaEntrada.NfSerie).ByIdModeloFiscal(1055).AsQueryable().FirstOrDefault()?.IdDocSerie ?? 0;

            if (notaEntrada.IdDocSerie == 0)
            {
                throw new AppException("Série não cadastrada para o emissor.");
            }
        }
        else
        {
            throw new AppException("Não foi possível encontrar a série para o emissor.");
        }

        // finNFe is parsed again as a short here, and an empty value leaves the field null.
        notaEntrada.LxFinalidadeEmissaoNf = !string.IsNullOrEmpty(ide.finNFe) ? Int16.Parse(ide.finNFe) : null;
        // indPres is required, because an empty value makes Int16.Parse throw.
        notaEntrada.LxIndicadorPresenca = Int16.Parse(ide.indPres);


        // Only the first detPag of the first pag group is read.
        var pagamento = infnfe.pag.FirstOrDefault()?.detPag?.FirstOrDefault();

        if (pagamento != null && pagamento.indPag != null)
        {
            // Example: indPag "0" becomes 100, while "1" stays 1.
            notaEntrada.LxIndicadorFormaPgto = pagamento.indPag == "0" ? (short)100 : Int16.Parse(pagamento.indPag);
        }

        var mFrete = byte.Parse(transporte.modFrete);
        // Freight modality 0 is stored as 100; for example, "9" stays 9.
        notaEntrada.LxModalidadeFrete = mFrete == 0 ? (byte)100 : mFrete;

        notaEntrada.NfDanfeChave = infnfe.Id.Replace("NFe", "");

        if (!string.IsNullOrEmpty(infnfe.infAdic?.infCpl))
        {
            notaEntrada.ObsNotaFiscal = infnfe.infAdic.infCpl;
        }

        var totais = infnfe.total.ICMSTot;

        // Prefixing "0" lets an empty or null value parse as zero, and "15.30" becomes "015.30",
        // which is the same number.
        notaEntrada.ValorAcrescimoItem = decimal.Parse($"0{totais.vOutro}");
        notaEntrada.ValorAcrescimoNf = 0.0m;
        notaEntrada.ValorDescontoNf = 0.0m;
        notaEntrada.ValorDespesa = 0.0m;
        notaEntrada.ValorFrete = decimal.Parse($"0{totais.vFrete}");
        notaEntrada.ValorSeguro = decimal.Parse($"0{totais.vSeg}");
        notaEntrada.ValorTotalNf = decimal.Parse($"0{totais.vNF}");

        notaEntrada.ExIdMidNf = idNotaMid;

        // Referenced coupons are built only for the finality that finNFe "4" produces on
        // non-export own notes.
        if (notaEntrada.IdOperacaoFinalidade == 1500990)
        {
            notaEntrada.LnfNotaFiscalCupomReferenciados = await this.CriaNotaFiscalCupomReferenciado(notaEntrada, nota);
        }

        notaEntrada.IndicaNfGera = indicaGera;

        // Validação adicional para interromper inserção duplicada
        var existeEntradaDuplicada = this._context.LnfNotaFiscalEntradas.Any(w =>
                w.IdBeltaro == notaEntrada.IdBeltaro &&
                w.IdPfjEmissor == notaEntrada.IdPfjEmissor &&
                w.NfNumero == notaEntrada.NfNumero &&
                w.NfSerie == notaEntrada.NfSerie);

        if (existeEntradaDuplicada == true)
            throw new AppException("Essa Nota de entrada já existe com  os valores ID_BELTARO ,ID_PFJ_EMISSOR, NF_NUMERO, NF_SERIE  ");

        _context.LnfNotaFiscalEntradas.Add(notaEntrada);
        // SaveChanges runs synchronously and writes the note together with any referenced coupons
        // attached to it.
        this._context.SaveChanges();

        return notaEntrada;
    }
}

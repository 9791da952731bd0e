/*
 * Builds and saves an outgoing invoice record from a parsed NF-e submission. The single method
 * first rejects a known access key. It then resolves the issuing branch and its document series,
 * and finds or builds the recipient party. It registers the carrier, sums the volume data, and
 * copies dates, codes and totals. A second duplicate check comes before the save. Each failed
 * check throws AppException with a user-facing message, and the invoice is added only after all
 * checks pass.
 */
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml;
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using System.Text;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public partial class AddNotaFiscalSaidaCommandHandler:ICommandHandler<AddNotaFiscalSaidaCommand, LnfNotaFiscalSaida>
    {
        /// <summary>
        /// Takes the submission envelope, an optional origin code and the tenant id, and returns
        /// the entity after SaveChangesAsync has run.
        /// </summary>
        private async Task<LnfNotaFiscalSaida> AddNotaFiscalSaidaAsync(TEnviNFe nota, short? lxorigemnf, int idBeltaro)
        {
            TNFeInfNFe infNFe = nota.NFe.infNFe ;
            var notaSaida = new LnfNotaFiscalSaida { IdBeltaro = idBeltaro };
            // The Id attribute carries an "NFe" prefix before the key; the stripped key is reused
            // as NfDanfeChave. When it comes out empty, the key-based duplicate lookup is skipped.
            var chaveAcesso = infNFe.Id.Replace("NFe", "");

            if (!string.IsNullOrEmpty(chaveAcesso))
            {
                var existingNota = await _notaFiscalSaidaQuery
                .ByChaveNFe(chaveAcesso)
                .AsQueryable().FirstOrDefaultAsync();

                if (existingNota!=null)
                {
                     throw new AppException("Essa Nota de Saída já existe.");
                }
            }



            var ide = infNFe.ide;
            var emit = infNFe.emit;
            var transp = infNFe.transp;
            // The recipient UF "EX" marks an export, which changes how the recipient is looked up
            // and how a new one is coded.
            var isExport = infNFe.dest.enderDest.UF.ToUpper() == "EX";

            // Authorization data is copied only when a protocol with status "100" is present;
            // otherwise both fields stay unset. DateTime keeps the clock time of the parsed
            // timestamp and drops its offset.
            if (nota.ProtNFe?.infProt is { } prot && prot.cStat == "100")
            {
                notaSaida.ProtocoloAutorizacao = prot.nProt.ToString();
                notaSaida.DataHoraAutorizacaoNfe = DateTimeOffset.Parse(prot.dhRecbto).DateTime;
            }

            notaSaida.NfNumero = long.Parse(ide.nNF);
            notaSaida.NfSerie = ide.serie;

            // The emitter document must match a party that is also registered as a branch; either
            // miss ends in the same exception.
            var pfjEmissor = await _pfjQuery.ByCnpjCpf(emit.Item).AsQueryable().AsNoTracking().FirstOrDefaultAsync();
            var filial = pfjEmissor == null ? null : await _tbcFilialQuery.ByIdPfj(pfjEmissor.IdPfj).AsQueryable().AsNoTracking().FirstOrDefaultAsync();
            if (filial == null)
            {
                throw new AppException("Filial não encontrada. Cnpj: "+emit.Item+".");
            }

            notaSaida.TbcPfjEmissor = pfjEmissor;
            notaSaida.IdPfjEmissor = pfjEmissor.IdPfj;
            // Marking the emitter Unchanged keeps SaveChanges from inserting it through the
            // navigation property set above.
            _context.Entry(pfjEmissor!).State = EntityState.Unchanged;
            notaSaida.NaturezaOperacao = ide.natOp;
            if (!string.IsNullOrEmpty(notaSaida.NfSerie) && notaSaida.TbcPfjEmissor!=null)
            {
                // The series is looked up by emitter document, series code and fiscal model 1055.
                // A miss becomes 0 and throws. Since the emitter is non-null here, the else branch
                // is reached only for an empty series.
                notaSaida.IdDocSerie = (await _mvdDocumentoSerieFilialQuery.ByCnpjFilial(notaSaida.TbcPfjEmissor.CnpjCpf).ByCodSerie(notaSaida.NfSerie).ByIdModeloFiscal(1055).AsQueryable().FirstOrDefaultAsync())?.IdDocSerie ?? 0;
                if (notaSaida.IdDocSerie == 0)
                {
                    throw new AppException("Série não cadastrada para o emissor.");
                }

            }
            else
            {

                throw new AppException("Não foi possível encontrar a série para o emissor.");
            }

            if (pfjEmissor.IdUf == null)
            {
                throw new AppException("A Filial não possui UF informada.");
            }
            if (pfjEmissor.IdPais == null)
            {
                throw new AppException("A Filial não possui País informado.");
            }

           
            notaSaida.IdFilialPfj = pfjEmissor.IdPfj;
            

            var dest = infNFe.dest;
            TbcPfj? pfjDest = null;

            // Exported recipients are searched by name, domestic ones by CNPJ/CPF. When neither
            // applies, or nothing matches, a new party is built below.
            if (isExport && !string.IsNullOrEmpty(dest.xNome))
                pfjDest = await _pfjQuery.ByRazaoSocialNomeCompletoOrNomeFantasiaApelido(dest.xNome).AsQueryable().FirstOrDefaultAsync();
            else if (!string.IsNullOrEmpty(dest.Item))
                pfjDest = await _pfjQuery.ByCnpjCpf(dest.Item).AsQueryable().AsNoTracking().FirstOrDefaultAsync();

            if (pfjDest == null)
            {
                var enderDest = dest.enderDest;
                // For exports, a document is generated from the first 11 characters of a GUID with
                // the hyphen removed. For example, "3f2504e0-4f8" becomes "EX3f2504e04f8".
                // CodigoPfj then prefixes "EX" once more.
                var cnpjCpf = isExport ? "EX" + Guid.NewGuid().ToString().Substring(0, 11).Replace("-", "") : dest.Item;

                short? indFiscal = null;
                short? regTrib = null;
                if (!isExport)
                {
                    // Only domestic recipients get fiscal-indicator and tax-regime codes: CPF
                    // gives 11/999 and CNPJ gives 99/99. Any other choice leaves both null.
                    switch (dest.ItemElementName)
                    {
                        case Abstraction.Models.NotasFiscais.Xml.ItemChoiceType3.CPF:
                            indFiscal = 11;
                            regTrib = 999;
                            break;
                        case Abstraction.Models.NotasFiscais.Xml.ItemChoiceType3.CNPJ:
                            indFiscal = 99;
                            regTrib = 99;
                            break;
                    }
                }

                var newPfj = new TbcPfj
                {

                    CodigoPfj = isExport ? "EX" + cnpjCpf : dest.Item,
                    CnpjCpf = isExport ? cnpjCpf : dest.Item,
                    IndicaEstrangeiro = isExport,
                    LxPfjFisicaJuridica = 1,
                    NomeFantasiaApelido = dest.xNome,
                    RazaoSocialNomeCompleto = dest.xNome,
                    Logradouro = enderDest.xLgr,
                    Numero = enderDest.nro,
                    Cep = enderDest.CEP,
                    Uf = enderDest.UF.ToString(),
                    Pais = enderDest.xPais,
                    Bairro = enderDest.xBairro,
                    Municipio = enderDest.xMun,
                    IdIndicadorFiscalPfj = indFiscal,
                    IdRegimeTributario = regTrib
                };
               
                // The built party is passed to ResolvePfj, whose result replaces pfjDest; a null
                // result reaches the exception below.
                pfjDest = _pfjQuery.ResolvePfj(newPfj, true);
            }

            if (pfjDest != null)

            {
                notaSaida.IdPfjDestinatario = pfjDest.IdPfj;
                notaSaida.TbcPfjDestinatario = pfjDest;
                // As with the emitter, the recipient is marked Unchanged so the invoice save does
                // not write it.
                _context.Entry(pfjDest!).State = EntityState.Unchanged;
            }

            else
            {
                throw new AppException("Não foi possível verificar o destinatário da nota.");

            }
            

            


            if (transp != null) { 
            // The carrier goes through its own command handler; its id is stored only when that
            // handler returns an entity.
            var transportadora = await _transpHandler.Handle(new AddTbcTransportadoraCommand { Transportadora = transp.transporta }, default);
                if(transportadora != null)
                  notaSaida.IdTransportadora = transportadora.IdTransportadora;
        
                    if (transp.vol is { Length: > 0 } volumes)
                    {
                        decimal pesoBruto = 0, pesoLiquido = 0;
                        int quantidade = 0;
                        var esp = new StringBuilder();
                        var benef = new StringBuilder();
                        var marca = new StringBuilder();

                    foreach (var v in volumes)
                    {
                        // Prefixing "0" lets a null or empty value parse as zero: "" becomes "0"
                        // and "12.5" becomes "012.5". Quantities use the same trick.
                        pesoBruto += decimal.Parse("0" + v.pesoB);
                        pesoLiquido += decimal.Parse("0" + v.pesoL);
                        quantidade += Convert.ToInt32("0" + v.qVol);

                        // Each non-empty value is appended with a trailing slash, so two volumes
                        // of species "CX" give "CX/CX/".
                        if (v.esp?.Length > 0) esp.Append($"{v.esp}/");
                        if (v.marca?.Length > 0) marca.Append($"{v.marca}/");
                        if (v.nVol?.Length > 0) benef.Append($"{v.nVol}/");
                    }

                        notaSaida.PesoBruto = pesoBruto;

                        notaSaida.QtdeVolumes = quantidade;
                        notaSaida.EspecieVolumes = esp.ToString();
                        notaSaida.MarcaVolumes = marca.ToString();
                        notaSaida.NumeroVolumes = benef.ToString();

                    }
            }

            // When no origin is passed, origin 3 is stored.
            notaSaida.LxOrigemNf = lxorigemnf == null ? (short)3 : lxorigemnf;
            notaSaida.DataEmissao = DateTimeOffset.Parse(ide.dhEmi).DateTime;
            // A missing exit date falls back to the emission date, and the fiscal date always
            // equals the emission date.
            if (ide.dhSaiEnt != null)
            {
                notaSaida.DataEntradaSaida = DateTimeOffset.Parse(ide.dhSaiEnt).DateTime;
            }
            else
            {
                notaSaida.DataEntradaSaida = notaSaida.DataEmissao;
            }
            notaSaida.DataFiscal = notaSaida.DataEmissao;
            notaSaida.IdCondicaoPagamento = null;
            notaSaida.IdPfjAOrdem = null;
            notaSaida.IdPfjSacado = null;
            notaSaida.IdRedespacho = null;
            notaSaida.IdDocumentoTipo = 2011;
            notaSaida.LxStatusNfe = (short)8;
            notaSaida.LxFinalidadeEmissaoNf = short.Parse(ide.finNFe);
            notaSaida.IndicaNfIntegrada = true;
            // The operation purpose comes from the first item's product, so det needs at least one
            // entry here.
            notaSaida.IdOperacaoFinalidade =  IdOperacaoFinalidade( notaSaida, nota.NFe.infNFe.det[0].prod);
            if (ide.indPresSpecified)
            {
                notaSaida.LxIndicadorPresenca = short.Parse(ide.indPres);
            }

            var pag = infNFe.pag.FirstOrDefault();
            var detPag = pag?.detPag?.FirstOrDefault();
            if (detPag?.indPag != null)
            {
                // An indicator of "0" is stored as 100, and other values are parsed as they are,
                // so "1" is stored as 1.
                notaSaida.LxIndicadorFormaPgto = detPag.indPag == "0" ? (short)100 : short.Parse(detPag.indPag);
            }
            byte modFrente = byte.Parse(infNFe.transp.modFrete);

            // Freight modality uses the same mapping: 0 is stored as 100, and any other byte is
            // kept.
            notaSaida.LxModalidadeFrete = modFrente == 0 ? (byte)100 : modFrente;
            notaSaida.NfDanfeChave = chaveAcesso;

            if (infNFe.infAdic != null)
            {
                notaSaida.ObsNotaFiscal = infNFe.infAdic.infCpl;
            }
            // Header-level addition, discount and expense are fixed at zero. The item-level
            // additions, freight, insurance and total come from the ICMS totals, with the same
            // "0"-prefix parsing.
            notaSaida.ValorAcrescimoNf = 0.00M;
            notaSaida.ValorDescontoNf = 0.00M;
            notaSaida.ValorDespesa = 0.00M;
            var icmsTotal = infNFe.total.ICMSTot;
            notaSaida.ValorAcrescimoItem = decimal.Parse("0" + icmsTotal.vOutro);
            notaSaida.ValorFrete = decimal.Parse("0" + icmsTotal.vFrete);
            notaSaida.ValorSeguro = decimal.Parse("0" + icmsTotal.vSeg);
            notaSaida.ValorTotalNf = decimal.Parse("0" + icmsTotal.vNF);
       
            // The store id comes from a store registered under the emitter's CNPJ, or is null when
            // there is none.
            notaSaida.ExIdLoja = (await _ljvLojaQuery.ByCnpj(pfjEmissor.CnpjCpf).AsQueryable().FirstOrDefaultAsync())?.IdLoja;
                // This second duplicate check uses tenant, emitter, number and series, so it also
                // catches a repeated number whose access key differs or was empty.
                var existingNotaEntity = await _context.LnfNotaFiscalSaidas.Where(w => w.IdBeltaro == notaSaida.IdBeltaro &&  w.IdPfjEmissor ==notaSaida.IdPfjEmissor && w.NfNumero ==notaSaida.NfNumero && w.NfSerie==notaSaida.NfSerie).FirstOrDefaultAsync();

            if (existingNotaEntity!=null)
            {
                throw new AppException($"Essa Nota de Saída já existe com  os valores ID_BELTARO ,ID_PFJ_EMISSOR, NF_NUMERO, NF_SERIE  ");
            }
            _context.LnfNotaFiscalSaidas.Add(notaSaida);
            // Only the invoice was added; saving persists it and fills its generated keys before
            // it is returned.
            await _context.SaveChangesAsync();


            return notaSaida;
        }                
                    
    }
}

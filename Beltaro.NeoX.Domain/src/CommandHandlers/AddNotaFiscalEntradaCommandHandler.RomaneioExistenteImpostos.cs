/*
 * Builds return data for a romaneio that is already linked to a nota fiscal, builds lists of
 * romaneio items or notes related to invoice items, and adds up tax amounts from the deserialized
 * NF-e XML of one invoice item. The romaneio path runs through GetRomaneioNf to find the link row,
 * then GetRomaneio when the link's romaneio navigation is not loaded, and then matches the
 * romaneio items against the requested SKUs. Data is read through the injected query objects and
 * the shared EF context. The two tax methods are static, read only the XML item, and differ in
 * which tax groups and fields they include.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml;
using Beltaro.NeoX.Domain.Abstraction.Models.Romaneio;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public partial class AddNotaFiscalEntradaCommandHandler : ICommandHandler<AddNotaFiscalEntradaCommand, LnfNotaFiscalEntrada>
    {
        /// <summary>
        /// Returns null when no romaneio link exists for the note. Otherwise the result and each of
        /// its items get IdGeraRomaneioRetorno fixed at 1, and items are numbered from 1 upward
        /// only as they are added. If the request's item list is null or empty, no items are copied
        /// and no SKU check happens, so the result has an empty item list. Otherwise every romaneio
        /// item's SKU must appear in the request, or an AppException is thrown. The check runs one
        /// way only: requested SKUs missing from the romaneio are not reported. Example: romaneio
        /// SKUs A,B with request A,B,C gives items 1 (A) and 2 (B); a request of only A throws when
        /// B is reached.
        /// </summary>
        private GeraRomaneioRetorno RetornaRomaneioExistente(Beltaro.NeoX.Entity.TbcFilial filial, Beltaro.NeoX.Entity.LjvLoja lojaRomaneio, long idNota, bool indicaSaida, GeraRomaneio geraRomaneio)
        {
            GeraRomaneioRetorno retornoVo = null;
            Beltaro.NeoX.Entity.StkRomaneioNf romaneioExistente = GetRomaneioNf(idNota, indicaSaida);
            if (romaneioExistente != null)
            {
                retornoVo = new() { IdGeraRomaneioRetorno = 1 };
                // Uses the romaneio already loaded through the link row when present; otherwise
                // loads it by id together with its items, so the item loop below has data to read.
                Beltaro.NeoX.Entity.StkRomaneio? romaneio = (romaneioExistente.StkRomaneio != null ? romaneioExistente.StkRomaneio : this.GetRomaneio(romaneioExistente.IdStkRomaneio));
                // lojaRomaneio must arrive with its deposit navigation loaded, because its deposit
                // code is read here.
                retornoVo.CodDeposito = lojaRomaneio.IdStkDepositoNavigation.CodDeposito;
                retornoVo.IdBeltaro = filial.IdBeltaro;
                retornoVo.IdStkDeposito = lojaRomaneio.IdStkDeposito;
                retornoVo.IdStkRomaneio = romaneio.IdStkRomaneio;
                retornoVo.LxStatusRomaneio = romaneio.LxStatusRomaneio;
                retornoVo.NumeroRomaneio = romaneio.NumeroRomaneio;
                List<GeraRomaneioRetornoItem> geraRomaneioRetornoItemLista = new();
                int geraRomaneioRetornoItem = 1;
                foreach (var item in romaneio.StkRomaneioItems)
                {
                    if (geraRomaneio.GeraRomaneioItemLista != null && geraRomaneio.GeraRomaneioItemLista.Any())
                    {
                        // Only the existence of a match matters; when several requested entries
                        // share a SKU, the first is taken, and the returned quantity and ids come
                        // from the romaneio item, not from the request.
                        var retornoItem = geraRomaneio.GeraRomaneioItemLista.FirstOrDefault(w => w.IdSku == item.IdSku);
                        if (retornoItem != null)
                        {
                            geraRomaneioRetornoItemLista.Add(new() { IdGeraRomaneioRetorno = 1, IdGeraRomaneioRetornoItem = geraRomaneioRetornoItem, IdSku = item.IdSku, IdStkRomaneioItem = item.IdStkRomaneioItem, IdLgePedidoItem = item.IdLgePedidoItem, QtdeRomaneioItem = item.QtdeRomaneioItem });
                            geraRomaneioRetornoItem++;
                        }
                        else
                        {
                            throw new AppException("Existem itens divergentes no Romaneio.");

                        }
                    }
                }
                retornoVo.GeraRomaneioRetornoItemLista = geraRomaneioRetornoItemLista;
            }

            return retornoVo;
        }
        /// <summary>
        /// Loads the romaneio with its items included; returns null when no row has that id.
        /// </summary>
        private StkRomaneio GetRomaneio(long IdRomaneio)
        {
            return _stkRomaneiosQuery.ByIdStkRomaneio(IdRomaneio).AsQueryable().Include(i => i.StkRomaneioItems).FirstOrDefault();
        }
        /// <summary>
        /// The flag picks whether the note id is matched as an exit note or an entry note in the
        /// romaneio-note link; when several links exist, only the first one returned is used.
        /// </summary>
        private StkRomaneioNf GetRomaneioNf(long idNotaFiscal, bool indicaSaida)
        {
            if (indicaSaida)
            {
                return _stkRomaneioNfQuery.ByExIdNotaFiscalSaida(idNotaFiscal).AsQueryable().FirstOrDefault();
            }
            else
            {
                return _stkRomaneioNfQuery.ByExIdNotaFiscalEntrada(idNotaFiscal).AsQueryable().FirstOrDefault();
            }
        }

        /// <summary>
        /// Sums the taxes charged on top of the item value. For the ICMS situations 10, 30, 70,
        /// SN201, SN202 and SN900 it adds ICMS-ST and FCP-ST; for ICMS90 only FCP-ST; for ICMSPart
        /// only ICMS-ST. It also adds import tax, and IPI when the IPI group is the taxed kind. Any
        /// other ICMS situation adds nothing. Example: ICMS10 with vICMSST "12.50" and no vFCPST,
        /// plus taxed IPI vIPI "3.00", gives 12.50 + 0 + 3.00 = 15.50.
        /// </summary>
        private static decimal GetValorImpostoAgregado(TNFeInfNFeDet item)
        {
            decimal retorno = 0;
            foreach (object grupoImposto in item.imposto.Items)
            {
                Type tipoGrupo = grupoImposto.GetType();
                if (tipoGrupo == typeof(TNFeInfNFeDetImpostoICMS))
                {
                    object icms = ((TNFeInfNFeDetImpostoICMS)grupoImposto).Item;
                    Type tipoIcms = icms.GetType();
                    if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS10))
                    {
                        // Prefixing "0" turns a missing value into "0", which parses to zero,
                        // while "12.50" becomes "012.50" and keeps its value; the same pattern is
                        // used for every field in both tax methods.
                        retorno += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMS10)icms).vICMSST);
                        retorno += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMS10)icms).vFCPST);
                    }
                    else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS30))
                    {
                        retorno += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMS30)icms).vICMSST);
                        retorno += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMS30)icms).vFCPST);
                    }
                    else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS70))
                    {
                        retorno += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMS70)icms).vICMSST);
                        retorno += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMS70)icms).vFCPST);
                    }
                    else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS90))
                    {
                        retorno += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMS90)icms).vFCPST);
                    }
                    else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMSPart))
                    {
                        retorno += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMSPart)icms).vICMSST);
                    }
                    else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMSSN201))
                    {
                        retorno += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMSSN201)icms).vICMSST);
                        retorno += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMSSN201)icms).vFCPST);
                    }
                    else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMSSN202))
                    {
                        retorno += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMSSN202)icms).vICMSST);
                        retorno += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMSSN202)icms).vFCPST);
                    }
                    else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMSSN900))
                    {
                        retorno += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMSSN900)icms).vICMSST);
                        retorno += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMSSN900)icms).vFCPST);
                    }
                }
                else if (tipoGrupo == typeof(TNFeInfNFeDetImpostoII))
                {
                    retorno += decimal.Parse("0" + ((TNFeInfNFeDetImpostoII)grupoImposto).vII);
                }
                else if (tipoGrupo == typeof(TIpi))
                {
                    TIpi ipi = (TIpi)grupoImposto;
                    // The IPI group's Item is either the taxed kind or another kind; only the
                    // taxed kind carries vIPI, so other kinds add nothing.
                    if (ipi.Item.GetType() == typeof(TIpiIPITrib))
                    {
                        retorno += decimal.Parse("0" + ((TIpiIPITrib)ipi.Item).vIPI);
                    }
                }
            }

            return retorno;
        }


        /// <summary>
        /// Checks each related record in a fixed order, and only the first case that applies is
        /// used: a related entry item, then a related exit item, then a related note. Records that
        /// match none of these are skipped. Every entry built is tagged with the same
        /// idGeraRomaneioItem, so the caller passes the number of the romaneio item being built.
        /// </summary>
        private List<GeraRomaneioItemNfRelacionada> CriaRomaneioItemNFRelacionadaLista(IEnumerable<Beltaro.NeoX.Entity.LnfNotaFiscalItemRelacionado> relacionadas, int idGeraRomaneioItem)
        {

            List<GeraRomaneioItemNfRelacionada> geraRomaneioItemNfRelacionadas = new List<GeraRomaneioItemNfRelacionada>();
            foreach (var itemRelacionada in relacionadas)
            {
                if (itemRelacionada.IdNotaFiscalItemEntradaRelacionadaNavigation != null)
                {
                    // Finds the romaneio items that were already generated for the related entry
                    // item with the same SKU, and skips link rows without a romaneio item. The
                    // branch is chosen by the loaded navigation, but the filter uses the foreign
                    // key value. This query is deferred and runs when the loop below enumerates
                    // it.
                    var ids = _context.LnfNotaFiscalItemEntradaRomaneios.Where(f => f.IdNotaFiscalItemEntrada == itemRelacionada.IdNotaFiscalItemEntradaRelacionada && f.ExIdSku == itemRelacionada.ExIdSku && f.ExIdStkRomaneioItem != null).Select(f => f.ExIdStkRomaneioItem.Value);
                    foreach (var i in ids)
                    {
                        geraRomaneioItemNfRelacionadas.Add(new GeraRomaneioItemNfRelacionada()
                        {
                            IdGeraRomaneioItem = idGeraRomaneioItem,
                            IdStkRomaneioItemRelacionado = i
                        });
                    }
                }
                else if (itemRelacionada.IdNotaFiscalItemSaidaRelacionadaNavigation != null)
                {
                    // Same lookup as the entry case, but against the exit-item romaneio links, and
                    // materialized with ToList before the loop.
                    List<long> ids = _context.LnfNotaFiscalItemSaidaRomaneios.Where(f => f.IdNotaFiscalItemSaida == itemRelacionada.IdNotaFiscalItemSaidaRelacionada && f.ExIdSku == itemRelacionada.ExIdSku && f.ExIdStkRomaneioItem != null).Select(f => f.ExIdStkRomaneioItem.Value).ToList();
                    foreach (var i in ids)
                    {
                        geraRomaneioItemNfRelacionadas.Add(new GeraRomaneioItemNfRelacionada()
                        {
                            IdGeraRomaneioItem = idGeraRomaneioItem,
                            IdStkRomaneioItemRelacionado = i
                        });
                    }
                }
                else if (itemRelacionada.IdNotaFiscalRelacionada.HasValue)
                {
                    // No romaneio item is known for a whole related note, so its identifying data
                    // is copied instead. This branch needs the related note navigation loaded, and
                    // NumeroNf must hold digits only or long.Parse throws a FormatException.
                    geraRomaneioItemNfRelacionadas.Add(new GeraRomaneioItemNfRelacionada()
                    {
                        IdGeraRomaneioItem = idGeraRomaneioItem,
                        ChaveAcessoNf = itemRelacionada.IdNotaFiscalRelacionadaNavigation.ChaveAcessoNf,
                        CnpjEmitenteNf = itemRelacionada.IdNotaFiscalRelacionadaNavigation.CnpjEmitenteNf,
                        DataEmissaoNf = itemRelacionada.IdNotaFiscalRelacionadaNavigation.DataEmissaoNf,
                        NumeroNf = long.Parse(itemRelacionada.IdNotaFiscalRelacionadaNavigation.NumeroNf),
                        SerieNf = itemRelacionada.IdNotaFiscalRelacionadaNavigation.SerieNf,
                        IdModeloFiscal = itemRelacionada.IdNotaFiscalRelacionadaNavigation.IdModeloFiscal
                    });
                }
            }

            return geraRomaneioItemNfRelacionadas;
        }
        /// <summary>
        /// Returns the entry note's romaneio links with their item links included, which may be an
        /// empty list. It returns null, not an empty list, when no id is given, so callers must
        /// check for null.
        /// </summary>
        private List<Beltaro.NeoX.Entity.LnfNotaFiscalEntradaRomaneio> GetRomaneioEntrada(long? idNotaFiscalEntrada)
        {
            if (idNotaFiscalEntrada.HasValue)
            {
                return _lnfNotaFiscalEntradaRomaneioQuery.ByIdNotaFiscalEntrada(idNotaFiscalEntrada.Value).AsQueryable().Include(i => i.LnfNotaFiscalItemEntradaRomaneios).ToList();
            }
            return default!;
        }

        /// <summary>
        /// Unlike GetRomaneioNf, this checks the romaneio table's own note columns rather than the
        /// romaneio-note link, and only reports whether any row exists.
        /// </summary>
        private bool ExisteRomaneio(long idNotaFiscal, bool indicaSaida)
        {
            if (indicaSaida)
            {
                return _stkRomaneiosQuery.ByExIdNotaFiscalSaida(idNotaFiscal).AsQueryable().Any();
            }
            return _stkRomaneiosQuery.ByExIdNotaFiscalEntrada(idNotaFiscal).AsQueryable().Any();
        }

        /// <summary>
        /// Sums every tax amount on the item, broader than GetValorImpostoAgregado. It adds the
        /// item's own ICMS where the situation carries one, plus ICMS-ST and FCP-ST per situation:
        /// ICMS30 has no own ICMS here, ICMS90 has no ICMS-ST, and ICMSPart has no FCP-ST. It also
        /// adds import tax, taxed IPI, ISSQN, returned IPI, PIS and COFINS. Example: ICMS00 vICMS
        /// "18.00", taxed IPI "5.00", PIS rate kind "1.65", COFINS rate kind "7.60" gives 32.25.
        /// </summary>
        private static decimal GetValorImpostoApuracao(TNFeInfNFeDet item)
        {
            decimal vImposto = 0;
            foreach (object grupoImposto in item.imposto.Items)
            {
                Type tipoGrupo = grupoImposto.GetType();
                if (tipoGrupo == typeof(TNFeInfNFeDetImpostoICMS))
                {
                    object icms = ((TNFeInfNFeDetImpostoICMS)grupoImposto).Item;
                    Type tipoIcms = icms.GetType();
                    if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS00))
                    {
                        vImposto += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMS00)icms).vICMS);
                    }
                    else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS10))
                    {
                        TNFeInfNFeDetImpostoICMSICMS10 valor = (TNFeInfNFeDetImpostoICMSICMS10)icms;
                        vImposto += decimal.Parse("0" + valor.vICMS);
                        vImposto += decimal.Parse("0" + valor.vICMSST);
                        vImposto += decimal.Parse("0" + valor.vFCPST);
                    }
                    else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS20))
                    {
                        vImposto += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMS20)icms).vICMS);
                    }
                    else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS30))
                    {
                        TNFeInfNFeDetImpostoICMSICMS30 valor = (TNFeInfNFeDetImpostoICMSICMS30)icms;
                        vImposto += decimal.Parse("0" + valor.vICMSST);
                        vImposto += decimal.Parse("0" + valor.vFCPST);
                    }
                    else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS40))
                    {
                        // In the ICMS40 group, Item holds one value whose meaning depends on
                        // ItemElementName; it is added only when that element is vICMS.
                        if (((TNFeInfNFeDetImpostoICMSICMS40)icms).ItemElementName == ItemChoiceType6.vICMS)
                        {
                            vImposto += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMS40)icms).Item);
                        }
                    }
                    else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS51))
                    {
                        vImposto += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMS51)icms).vICMS);
                    }
                    else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS70))
                    {
                        TNFeInfNFeDetImpostoICMSICMS70 valor = (TNFeInfNFeDetImpostoICMSICMS70)icms;
                        vImposto += decimal.Parse("0" + valor.vICMS);
                        vImposto += decimal.Parse("0" + valor.vICMSST);
                        vImposto += decimal.Parse("0" + valor.vFCPST);
                    }
                    else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS90))
                    {
                        TNFeInfNFeDetImpostoICMSICMS90 valor = (TNFeInfNFeDetImpostoICMSICMS90)icms;
                        vImposto += decimal.Parse("0" + valor.vICMS);
                        vImposto += decimal.Parse("0" + valor.vFCPST);
                    }
                    else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMSPart))
                    {
                        TNFeInfNFeDetImpostoICMSICMSPart valor = (TNFeInfNFeDetImpostoICMSICMSPart)icms;
                        vImposto += decimal.Parse("0" + valor.vICMS);
                        vImposto += decimal.Parse("0" + valor.vICMSST);
                    }
                    else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMSSN201))
                    {
                        TNFeInfNFeDetImpostoICMSICMSSN201 valor = (TNFeInfNFeDetImpostoICMSICMSSN201)icms;
                        vImposto += decimal.Parse("0" + valor.vICMSST);
                        vImposto += decimal.Parse("0" + valor.vFCPST);
                    }
                    else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMSSN202))
                    {
                        TNFeInfNFeDetImpostoICMSICMSSN202 valor = (TNFeInfNFeDetImpostoICMSICMSSN202)icms;
                        vImposto += decimal.Parse("0" + valor.vICMSST);
                        vImposto += decimal.Parse("0" + valor.vFCPST);
                    }
                    else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMSSN900))
                    {
                        TNFeInfNFeDetImpostoICMSICMSSN900 valor = (TNFeInfNFeDetImpostoICMSICMSSN900)icms;
                        vImposto += decimal.Parse("0" + valor.vICMS);
                        vImposto += decimal.Parse("0" + valor.vICMSST);
                        vImposto += decimal.Parse("0" + valor.vFCPST);
                    }
                }
                else if (tipoGrupo == typeof(TNFeInfNFeDetImpostoII))
                {
                    vImposto += decimal.Parse("0" + ((TNFeInfNFeDetImpostoII)grupoImposto).vII);
                }
                else if (tipoGrupo == typeof(TIpi))
                {
                    TIpi ipiSaida = (TIpi)grupoImposto;
                    if (ipiSaida.Item.GetType() == typeof(TIpiIPITrib))
                    {
                        vImposto += decimal.Parse("0" + ((TIpiIPITrib)ipiSaida.Item).vIPI);
                    }
                }
                else if (tipoGrupo == typeof(TNFeInfNFeDetImpostoISSQN))
                {
                    vImposto += decimal.Parse("0" + ((TNFeInfNFeDetImpostoISSQN)grupoImposto).vISSQN);
                }
            }

            // The returned-IPI amount is counted only when the devolution group is present.
            if (item.impostoDevol != null)
            {
                vImposto += decimal.Parse("0" + item.impostoDevol.IPI.vIPIDevol);
            }

            // PIS and COFINS come from their own properties outside the group loop, so both groups
            // and their Items must be present, because GetType on a null Item throws. PIS kinds
            // other than the rate, other and quantity kinds add nothing.
            Type pis = item.imposto.PIS.Item.GetType();
            if (pis == typeof(TNFeInfNFeDetImpostoPISPISAliq))
            {
                TNFeInfNFeDetImpostoPISPISAliq valor = (TNFeInfNFeDetImpostoPISPISAliq)item.imposto.PIS.Item;
                vImposto += decimal.Parse("0" + valor.vPIS);
            }
            else if (pis == typeof(TNFeInfNFeDetImpostoPISPISOutr))
            {
                TNFeInfNFeDetImpostoPISPISOutr valor = (TNFeInfNFeDetImpostoPISPISOutr)item.imposto.PIS.Item;
                vImposto += decimal.Parse("0" + valor.vPIS);
            }
            else if (pis == typeof(TNFeInfNFeDetImpostoPISPISQtde))
            {
                TNFeInfNFeDetImpostoPISPISQtde valor = (TNFeInfNFeDetImpostoPISPISQtde)item.imposto.PIS.Item;
                vImposto += decimal.Parse("0" + valor.vPIS);
            }

            // COFINS is handled in the same way as PIS: only the rate, other and quantity kinds
            // add a value.
            Type cofins = item.imposto.COFINS.Item.GetType();
            if (cofins == typeof(TNFeInfNFeDetImpostoCOFINSCOFINSAliq))
            {
                TNFeInfNFeDetImpostoCOFINSCOFINSAliq valor = (TNFeInfNFeDetImpostoCOFINSCOFINSAliq)item.imposto.COFINS.Item;
                vImposto += decimal.Parse("0" + valor.vCOFINS);
            }
            else if (cofins == typeof(TNFeInfNFeDetImpostoCOFINSCOFINSOutr))
            {
                TNFeInfNFeDetImpostoCOFINSCOFINSOutr valor = (TNFeInfNFeDetImpostoCOFINSCOFINSOutr)item.imposto.COFINS.Item;
                // The other-COFINS group stores its values in an Items array, with their names in
                // the parallel ItemsElementName array. Only entries named vCOFINS are added, so
                // base and rate values at other positions are skipped.
                for (int i = 0; i < valor.ItemsElementName.Length; i++)
                {
                    if (valor.ItemsElementName[i] == ItemsChoiceType4.vCOFINS)
                    {
                        vImposto += decimal.Parse("0" + valor.Items[i]);
                    }
                }
            }
            else if (cofins == typeof(TNFeInfNFeDetImpostoCOFINSCOFINSQtde))
            {
                TNFeInfNFeDetImpostoCOFINSCOFINSQtde valor = (TNFeInfNFeDetImpostoCOFINSCOFINSQtde)item.imposto.COFINS.Item;
                vImposto += decimal.Parse("0" + valor.vCOFINS);
            }

            return vImposto;
        }
    }
}

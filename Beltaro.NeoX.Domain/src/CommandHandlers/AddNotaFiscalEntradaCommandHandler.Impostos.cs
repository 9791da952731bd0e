/*
 * Converts the tax groups of one parsed NF-e item into a flat list of tax records for a new entry
 * item. Each record is paired with a companion that keeps the values as read from the XML. ICMS,
 * IPI, II and ISSQN groups come from the item's mixed Items array and are told apart by runtime
 * type; PIS, COFINS and the returned-goods IPI are read from their own properties afterwards.
 * Every XML number goes through decimal.Parse with a leading "0", so a missing tag becomes zero.
 * Nothing is saved here: the records only point at the item and at each other, and the list goes
 * back in the order it was built.
 */
using FluentValidation;
using Beltaro.Integracao.Security.SDK.Connection;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Common;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework.Repositories;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public partial class AddNotaFiscalEntradaCommandHandler : ICommandHandler<AddNotaFiscalEntradaCommand, LnfNotaFiscalEntrada>
    {
        /// <summary>
        /// Builds the tax records for one item. novoItem supplies IdBeltaro and becomes the
        /// navigation target of every working record, and item is the det element from the XML. For
        /// each tax there is one LnfNotaFiscalItemEntradaImposto, holding the base, rate and value
        /// used further on, and one LnfNotaFiscalItemEntradaImpostoOrig, holding what the document
        /// said. The working values are copied from the companion, with null turned into zero. One
        /// XML group can yield several records; an ICMS90 group can give up to five. If the item
        /// carries no tax that is handled here, the result is an empty list.
        /// </summary>
        private ICollection<LnfNotaFiscalItemEntradaImposto> CriaNotaFiscalItemEntradaImposto(LnfNotaFiscalItemEntrada novoItem, TNFeInfNFeDet item)
        {
            // Loads the whole tax catalogue into memory on every call. In this method it is only
            // searched by CodImpostoXml, for the II and IOF ids. Every other tax gets its id from
            // an ImpostoEnum cast or from a literal number.
            List<LcfImposto> lcfImpostos = _lcfImpostoQuery.All().AsQueryable().ToList();

            // Collects every record created below. Nothing is ever removed from it, so the order
            // of the Add calls is exactly the order the caller receives.
            List<LnfNotaFiscalItemEntradaImposto> lnfNotaFiscalItemEntradaImpostos = new List<LnfNotaFiscalItemEntradaImposto>();

            // These three locals are assigned inside the if conditions further down, in the form
            // (x = item.imposto.PIS) != null. That is why they are declared here without a value.
            TNFeInfNFeDetImpostoPIS impostoPIS;
            TNFeInfNFeDetImpostoCOFINS impostoCOFINS;
            TNFeInfNFeDetImpostoDevol impostoDevol;

            // Items holds the ICMS, IPI, II and ISSQN groups as plain objects, in document order.
            // Each one is matched by exact runtime type. A tag of any other type falls through
            // every branch and adds nothing to the list.
            foreach (var impostoTag in item.imposto.Items)
            {
                // Comparing GetType() with typeof is an exact match, not an is-check. A subclass
                // of one of the listed types would therefore not be recognised by any branch
                // below.
                var impostoTagType = impostoTag.GetType();
                // Inside this branch, novoImposto and origImposto form the main ICMS record, and
                // the CST sub-group chooses its IdImposto. Extra records for FCP, ST, desoneração,
                // retention and the like are created fresh and added as soon as they are filled.
                // The main record is added only after the chain. As a result, every extra record
                // comes before the main ICMS record in the returned list.
                if (impostoTagType == typeof(TNFeInfNFeDetImpostoICMS))
                {
                    // ICMS principal(não é usado em todos os casos).Exemplo abaixo:
                    //<vBC>
                    //    3.32</vBC>
                    //<pICMS>
                    //    12.00</pICMS>
                    //<vICMS>
                    //    0.40</vICMS>
                    LnfNotaFiscalItemEntradaImposto novoImposto = new LnfNotaFiscalItemEntradaImposto()
                    {
                        IdBeltaro = novoItem.IdBeltaro,
                        IdNotaFiscalItemEntradaNavigation = novoItem,
                    };
                    // Placeholder that only makes the variable definitely assigned. Every branch
                    // that emits an extra record first replaces it with a new instance pointing at
                    // novoItem, then fills and adds that instance. So this first object never
                    // reaches the list.
                    LnfNotaFiscalItemEntradaImposto novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                    {
                        IdBeltaro = novoItem.IdBeltaro,
                    };
                    // Companion for the main ICMS record. Only the forward link from novoImposto
                    // to it is set, after the chain. Unlike the companions of the extra records,
                    // its IdNotaFiscalItemEntradaImpostoNavigation is never assigned.
                    LnfNotaFiscalItemEntradaImpostoOrig origImposto = new LnfNotaFiscalItemEntradaImpostoOrig()
                    {
                        IdBeltaro = novoItem.IdBeltaro,
                    };
                    // Same placeholder role as novoImpostoOrig. Each extra record gets its own new
                    // companion. Reusing one instance across two Add calls would leave both
                    // records pointing at a single original-values object.
                    LnfNotaFiscalItemEntradaImpostoOrig origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                    {
                        IdBeltaro = novoItem.IdBeltaro,
                    };
                    // Item holds exactly one CST-specific sub-group, from ICMS00 through
                    // ICMSSN900. The else-if chain below tries the types in turn and stops at the
                    // first match.
                    var impostoICMSTag = (TNFeInfNFeDetImpostoICMS)impostoTag;
                    // If Item matches none of the listed types, no branch sets IdImposto. The
                    // positive-id check after the chain then drops the main ICMS record for this
                    // tag.
                    var impostoICMSTagType = impostoICMSTag.Item.GetType();
                    // ICMS00 fills the main record from vBC, pICMS and vICMS, with no base
                    // reduction. An FCP record is added only when both pFCP and vFCP carry text.
                    if (impostoICMSTagType == typeof(TNFeInfNFeDetImpostoICMSICMS00))
                    {
                        var impostoICMSSubTag = (TNFeInfNFeDetImpostoICMSICMS00)impostoICMSTag.Item;
                        var impostoCST = impostoICMSSubTag.CST.ToString();
                        // The literal 10 is the main-record id for ICMS00, 10, 20, 40, 51, 70, 90
                        // and Part. ICMS30, ICMS60 and the Simples groups use other ids.
                        novoImposto.IdImposto = 10;
                        origImposto.CodSituacaoTributaria = impostoCST;
                        origImposto.CodModalidadeBase = impostoICMSSubTag.modBC.ToString();
                        // This is the pattern used for every number in the method. A null or empty
                        // tag becomes "0" and parses to 0. With the sample above, "3.32" becomes
                        // "03.32" and parses to 3.32. A value with a leading minus would become
                        // "0-…", which does not parse, so decimal.Parse throws.
                        origImposto.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBC);
                        origImposto.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pICMS);
                        origImposto.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMS);
                        // This test looks only at pFCP and vFCP; vBCFCP is not required. The FCP
                        // base below is taken from the main vBC instead.
                        if (!string.IsNullOrEmpty(impostoICMSSubTag.pFCP) && !string.IsNullOrEmpty(impostoICMSSubTag.vFCP))
                        {
                            // New working record for the FCP part. Like every extra record, it
                            // points at the same item as the main ICMS record.
                            novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                                IdNotaFiscalItemEntradaNavigation = novoItem,
                            };
                            origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                            };
                            // The enum value is cast to short because IdImposto is assigned that
                            // way throughout the method.
                            novoImpostoOrig.IdImposto = (short)ImpostoEnum.FCP_ICMS;
                            origImpostoFCP.CodSituacaoTributaria = impostoICMSSubTag.CST.ToString();
                            origImpostoFCP.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pFCP);
                            origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vFCP);
                            // The FCP base here is vBC. With the commented sample (vBC 3.32), pFCP
                            // 2.00 and vFCP 0.07 would give an FCP record with base 3.32, rate
                            // 2.00 and value 0.07.
                            origImpostoFCP.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBC);

                            novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                            // The working values are copied from the companion just filled. The ??
                            // 0 only matters for fields left unset. Here all three were parsed, so
                            // they are never null at this point.
                            novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                            novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                            novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                            // Both sides of the record–companion link are set. Each object can
                            // then reach the other while the graph is still only in memory.
                            origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                            novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                            // Added immediately, so this FCP record precedes the main ICMS record
                            // in the result.
                            lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);
                        }
                    }
                    else if (impostoICMSTagType == typeof(TNFeInfNFeDetImpostoICMSICMS10))
                    {
                        // ICMS10 builds the main record from the own-operation tags. It then
                        // always adds an ICMS_ST record, even if the ST tags are empty, in which
                        // case those values come out as zero. FCP and FCP-ST records are added
                        // conditionally after that.
                        var impostoICMSSubTag = (TNFeInfNFeDetImpostoICMSICMS10)impostoICMSTag.Item;
                        var impostoCST = impostoICMSSubTag.CST.ToString();
                        novoImposto.IdImposto = 10;
                        origImposto.CodSituacaoTributaria = impostoCST;
                        origImposto.CodModalidadeBase = impostoICMSSubTag.modBC.ToString();
                        origImposto.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBC);
                        origImposto.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pICMS);
                        origImposto.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMS);

                        // This ST record has no condition for ICMS10. It is emitted on every
                        // ICMS10 tag.
                        novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                        {
                            IdBeltaro = novoItem.IdBeltaro,
                            IdNotaFiscalItemEntradaNavigation = novoItem,
                        };
                        origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                        {
                            IdBeltaro = novoItem.IdBeltaro,
                        };
                        // The ST record takes its modality, base, rate and value from the …ST
                        // tags, not from the own-operation ones used for the main record.
                        novoImpostoOrig.IdImposto = (short)ImpostoEnum.ICMS_ST;
                        origImpostoFCP.CodSituacaoTributaria = impostoCST;
                        origImpostoFCP.CodModalidadeBase = impostoICMSSubTag.modBCST.ToString();
                        origImpostoFCP.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCST);
                        origImpostoFCP.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pICMSST);
                        origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMSST);
                        // Base reduction and added-margin percentages are kept on the companion
                        // only. The working record receives just base, rate and value.
                        origImpostoFCP.PorcReducaoBase = decimal.Parse("0" + impostoICMSSubTag.pRedBCST);
                        origImpostoFCP.PorcMargemAgregada = decimal.Parse("0" + impostoICMSSubTag.pMVAST);

                        novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                        novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                        novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                        novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                        origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                        novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                        // Added before the optional FCP records, so the list order for ICMS10 is
                        // ST, then FCP, then FCP-ST, then the main ICMS record.
                        lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);

                        // FCP on the own operation needs all three of pFCP, vFCP and vBCFCP to
                        // carry text. If any one is missing, no FCP record is made.
                        if(
                            !string.IsNullOrEmpty(impostoICMSSubTag.pFCP) && !string.IsNullOrEmpty(impostoICMSSubTag.vFCP) && !string.IsNullOrEmpty(impostoICMSSubTag.vBCFCP)
                        )
                        {
                            // Fresh instances again. The ST record already added keeps its own
                            // objects, because this assignment only rebinds the local variable.
                            novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                                IdNotaFiscalItemEntradaNavigation = novoItem,
                            };
                            origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                            };
                            novoImpostoOrig.IdImposto = (short)ImpostoEnum.FCP_ICMS;
                            origImpostoFCP.CodSituacaoTributaria = impostoCST;
                            origImpostoFCP.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pFCP);
                            origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vFCP);
                            // Unlike ICMS00, the FCP base here comes from vBCFCP, not from the
                            // main vBC.
                            origImpostoFCP.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCFCP);

                            novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                            novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                            novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                            novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                            origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                            novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                            lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);
                        }

                        //Se tiver o pFCPST  entra aqui
                        if(
                            !string.IsNullOrEmpty(impostoICMSSubTag.pFCPST) && !string.IsNullOrEmpty(impostoICMSSubTag.vFCPST) && !string.IsNullOrEmpty(impostoICMSSubTag.vBCFCPST)
                        )
                        {
                            // FCP on ST follows the same all-three rule, using pFCPST, vFCPST and
                            // vBCFCPST.
                            novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                                IdNotaFiscalItemEntradaNavigation = novoItem,
                            };
                            origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                            };
                            // FCPST_ICMS keeps FCP on ST as a separate record from the FCP_ICMS
                            // one that may have been added just above.
                            novoImpostoOrig.IdImposto = (short)ImpostoEnum.FCPST_ICMS;
                            origImpostoFCP.CodSituacaoTributaria = impostoCST;
                            origImpostoFCP.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pFCPST);
                            origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vFCPST);
                            origImpostoFCP.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCFCPST);

                            novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                            novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                            novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                            novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                            origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                            novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                            lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);
                        }
                    }
                    else if (impostoICMSTagType == typeof(TNFeInfNFeDetImpostoICMSICMS20))
                    {
                        //Tributado com redução da BC
                        var impostoICMSSubTag = (TNFeInfNFeDetImpostoICMSICMS20)impostoICMSTag.Item;
                        // ICMS20 has a reduced base. The main record gets pRedBC as
                        // PorcReducaoBase on the companion, in addition to vBC, pICMS and vICMS.
                        var impostoCST = impostoICMSSubTag.CST.ToString();
                        novoImposto.IdImposto = 10;
                        origImposto.CodSituacaoTributaria = impostoCST;
                        origImposto.CodModalidadeBase = impostoICMSSubTag.modBC.ToString();
                        origImposto.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBC);
                        origImposto.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pICMS);
                        origImposto.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMS);
                        origImposto.PorcReducaoBase = decimal.Parse("0" + impostoICMSSubTag.pRedBC);
                        // Same all-three FCP test as ICMS10, with the base taken from vBCFCP.
                        if(
                            !string.IsNullOrEmpty(impostoICMSSubTag.pFCP) && !string.IsNullOrEmpty(impostoICMSSubTag.vFCP) && !string.IsNullOrEmpty(impostoICMSSubTag.vBCFCP)
                        )
                        {
                            novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                                IdNotaFiscalItemEntradaNavigation = novoItem,
                            };
                            origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                            };
                            novoImpostoOrig.IdImposto = (short)ImpostoEnum.FCP_ICMS;
                            origImpostoFCP.CodSituacaoTributaria = impostoCST;
                            origImpostoFCP.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pFCP);
                            origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vFCP);
                            origImpostoFCP.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCFCP);

                            novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                            novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                            novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                            novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                            origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                            novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                            lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);
                        }
                        // A desoneração record is added only when vICMSDeson has text and
                        // motDesICMS turns into non-empty text.
                        if(
                            !string.IsNullOrEmpty(impostoICMSSubTag.vICMSDeson) && !string.IsNullOrEmpty(impostoICMSSubTag.motDesICMS.ToString())
                        )
                        {
                            novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                                IdNotaFiscalItemEntradaNavigation = novoItem,
                            };
                            origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                            };
                            // The desonerated record's working base, rate and value end up as
                            // zero. The desonerated amount lives only on the companion, in
                            // ValorImpostoDesoneradoOrig.
                            novoImpostoOrig.IdImposto = (short)ImpostoEnum.ICMS_DESONERADO;
                            origImpostoFCP.CodSituacaoTributaria = impostoCST;
                            origImpostoFCP.Aliquota = 0;
                            origImpostoFCP.ValorImpostoOrig = 0;
                            origImpostoFCP.ValorBaseImpostoOrig = 0;
                            origImpostoFCP.ValorImpostoDesoneradoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMSDeson);
                            // The reason code is stored as the text form of motDesICMS, alongside
                            // the desonerated amount.
                            origImpostoFCP.CodMotivoDesoneracaoOrig = impostoICMSSubTag.motDesICMS.ToString();

                            novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                            novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                            novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                            novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                            origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                            novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                            lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);
                        }
                    }
                    else if (impostoICMSTagType == typeof(TNFeInfNFeDetImpostoICMSICMS30))
                    {
                        //Isenta ou não tributada
                        var impostoICMSSubTag = (TNFeInfNFeDetImpostoICMSICMS30)impostoICMSTag.Item;
                        // ICMS30 has no own-operation ICMS values. Its main record is itself the
                        // ICMS_ST record, filled from modBCST, vBCST, pICMSST, vICMSST, pRedBCST
                        // and pMVAST.
                        var impostoCST = impostoICMSSubTag.CST.ToString();
                        novoImposto.IdImposto = (short)ImpostoEnum.ICMS_ST;
                        origImposto.CodSituacaoTributaria = impostoCST;
                        origImposto.CodModalidadeBase = impostoICMSSubTag.modBCST.ToString();
                        origImposto.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCST);
                        origImposto.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pICMSST);
                        origImposto.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMSST);
                        origImposto.PorcReducaoBase = decimal.Parse("0" + impostoICMSSubTag.pRedBCST);
                        origImposto.PorcMargemAgregada = decimal.Parse("0" + impostoICMSSubTag.pMVAST);

                        // FCP on ST needs all three of pFCPST, vFCPST and vBCFCPST. ICMS30 has no
                        // own-operation FCP check.
                        if (
                            !string.IsNullOrEmpty(impostoICMSSubTag.pFCPST) && !string.IsNullOrEmpty(impostoICMSSubTag.vFCPST) && !string.IsNullOrEmpty(impostoICMSSubTag.vBCFCPST)
                        )
                        {
                            //FCP de substituição
                            novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                                IdNotaFiscalItemEntradaNavigation = novoItem,
                            };
                            origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                            };
                            novoImpostoOrig.IdImposto = (short)ImpostoEnum.FCPST_ICMS;
                            origImpostoFCP.CodSituacaoTributaria = impostoCST;
                            origImpostoFCP.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pFCPST);
                            origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vFCPST);
                            origImpostoFCP.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCFCPST);

                            novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                            novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                            novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                            novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                            origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                            novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                            lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);
                        }
                        // Same desoneração rule as ICMS20: both the amount and the reason must be
                        // present.
                        if(
                            !string.IsNullOrEmpty(impostoICMSSubTag.vICMSDeson) && !string.IsNullOrEmpty(impostoICMSSubTag.motDesICMS.ToString())
                        )
                        {
                            novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                                IdNotaFiscalItemEntradaNavigation = novoItem,
                            };
                            origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                            };
                            novoImpostoOrig.IdImposto = (short)ImpostoEnum.ICMS_DESONERADO;
                            origImpostoFCP.CodSituacaoTributaria = impostoCST;
                            origImpostoFCP.Aliquota = 0;
                            origImpostoFCP.ValorImpostoOrig = 0;
                            origImpostoFCP.ValorBaseImpostoOrig = 0;
                            origImpostoFCP.ValorImpostoDesoneradoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMSDeson);
                            origImpostoFCP.CodMotivoDesoneracaoOrig = impostoICMSSubTag.motDesICMS.ToString();

                            novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                            novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                            novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                            novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                            origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                            novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                            lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);
                        }
                    }
                    else if (impostoICMSTagType == typeof(TNFeInfNFeDetImpostoICMSICMS40))
                    {
                        // ICMS40 carries at most one monetary value, in the Item choice. Which tag
                        // it came from is told by ItemElementName.
                        var impostoICMSSubTag = (TNFeInfNFeDetImpostoICMSICMS40)impostoICMSTag.Item;
                        var impostoCST = impostoICMSSubTag.CST.ToString();
                        novoImposto.IdImposto = 10;
                        origImposto.CodSituacaoTributaria = impostoCST;
                        // In this branch, CodModalidadeBase on the companion receives the
                        // motDesICMS text rather than a modBC value.
                        origImposto.CodModalidadeBase = impostoICMSSubTag.motDesICMS.ToString();
                        // Only CST "50" can produce a desonerated record. Any other CST in this
                        // group instead puts the Item value into the main record, and only when
                        // the choice tag is vICMS.
                        if (impostoICMSSubTag.CST == "50")
                        {
                            // The desonerated value is read only when the choice element is
                            // vICMSDeson and a reason code is present. Otherwise CST 50 leaves
                            // only the main record, with zero amounts.
                            if (impostoICMSSubTag.ItemElementName == ItemChoiceType6.vICMSDeson && !string.IsNullOrEmpty(impostoICMSSubTag.motDesICMS.ToString()))
                            {
                                novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                                {
                                    IdBeltaro = novoItem.IdBeltaro,
                                    IdNotaFiscalItemEntradaNavigation = novoItem,
                                };
                                origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                                {
                                    IdBeltaro = novoItem.IdBeltaro,
                                };
                                // As in the other desoneração records, base, rate and value are
                                // zero, and the amount sits on the companion.
                                novoImpostoOrig.IdImposto = (short)ImpostoEnum.ICMS_DESONERADO;
                                origImpostoFCP.CodSituacaoTributaria = impostoCST;
                                origImpostoFCP.Aliquota = 0;
                                origImpostoFCP.ValorImpostoOrig = 0;
                                origImpostoFCP.ValorBaseImpostoOrig = 0;
                                origImpostoFCP.ValorImpostoDesoneradoOrig = impostoICMSSubTag.ItemElementName == ItemChoiceType6.vICMSDeson ? decimal.Parse("0" + impostoICMSSubTag.Item) : 0;
                                origImpostoFCP.CodMotivoDesoneracaoOrig = string.IsNullOrEmpty(impostoICMSSubTag.motDesICMS.ToString()) ? null : impostoICMSSubTag.motDesICMS.ToString();

                                novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                                novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                                novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                                novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                                origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                                novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                                lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);
                            }
                        }
                        else
                        {
                            // For CSTs other than 50, base and rate stay null and become 0 on the
                            // main record. For example, Item "12.50" tagged vICMS gives
                            // ValorImposto 12.50, while any other tag gives 0.
                            origImposto.ValorImpostoOrig = impostoICMSSubTag.ItemElementName == ItemChoiceType6.vICMS ? decimal.Parse("0" + impostoICMSSubTag.Item) : 0;

                        }
                    }
                    else if (impostoICMSTagType == typeof(TNFeInfNFeDetImpostoICMSICMS51))
                    {
                        // ICMS51 mirrors ICMS20 for the main record, with pRedBC included. It adds
                        // an FCP record under the all-three rule but no desoneração record.
                        var impostoICMSSubTag = (TNFeInfNFeDetImpostoICMSICMS51)impostoICMSTag.Item;
                        var impostoCST = impostoICMSSubTag.CST.ToString();
                        novoImposto.IdImposto = 10;
                        origImposto.CodSituacaoTributaria = impostoCST;
                        origImposto.CodModalidadeBase = impostoICMSSubTag.modBC.ToString();
                        origImposto.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBC);
                        origImposto.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pICMS);
                        origImposto.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMS);
                        origImposto.PorcReducaoBase = decimal.Parse("0" + impostoICMSSubTag.pRedBC);
                        if (
                            !string.IsNullOrEmpty(impostoICMSSubTag.pFCP) && !string.IsNullOrEmpty(impostoICMSSubTag.vFCP) && !string.IsNullOrEmpty(impostoICMSSubTag.vBCFCP)
                        )
                        {
                            novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                                IdNotaFiscalItemEntradaNavigation = novoItem,
                            };
                            origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                            };
                            novoImpostoOrig.IdImposto = (short)ImpostoEnum.FCP_ICMS;
                            origImpostoFCP.CodSituacaoTributaria = impostoCST;
                            origImpostoFCP.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pFCP);
                            origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vFCP);
                            origImpostoFCP.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCFCP);

                            novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                            novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                            novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                            novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                            origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                            novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                            lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);
                        }
                    }
                    else if (impostoICMSTagType == typeof(TNFeInfNFeDetImpostoICMSICMS60))
                    {
                        // ICMS60 reads retained values: base vBCSTRet, rate pST, value vICMSSTRet.
                        // The literal id 16 is also used by ICMSSN500 for the same retained tags.
                        var impostoICMSSubTag = (TNFeInfNFeDetImpostoICMSICMS60)impostoICMSTag.Item;
                        var impostoCST = impostoICMSSubTag.CST.ToString();
                        novoImposto.IdImposto = 16;
                        origImposto.CodSituacaoTributaria = impostoCST;
                        origImposto.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCSTRet);
                        origImposto.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pST);
                        origImposto.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMSSTRet);
                        // The retained-FCP record needs all three of vBCFCPSTRet, pFCPSTRet and
                        // vFCPSTRet.
                        if (
                            !string.IsNullOrEmpty(impostoICMSSubTag.vBCFCPSTRet) && !string.IsNullOrEmpty(impostoICMSSubTag.pFCPSTRet) && !string.IsNullOrEmpty(impostoICMSSubTag.vFCPSTRet)
                        )
                        {
                            novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                                IdNotaFiscalItemEntradaNavigation = novoItem,
                            };
                            origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                            };
                            novoImpostoOrig.IdImposto = (short)ImpostoEnum.FCP_RETENCAO_ICMS;
                            origImpostoFCP.CodSituacaoTributaria = impostoCST;
                            origImpostoFCP.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCFCPSTRet);
                            origImpostoFCP.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pFCPSTRet);
                            origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vFCPSTRet);
                            // pST is kept here as PorcMargemAgregada on the FCP companion. The
                            // main record of this branch uses the same pST as its rate.
                            origImpostoFCP.PorcMargemAgregada = decimal.Parse("0" + impostoICMSSubTag.pST);

                            novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                            novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                            novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                            novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                            origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                            novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                            lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);
                        }
                        // The effective-values record requires all four tags: pRedBCEfet, vBCEfet,
                        // pICMSEfet and vICMSEfet. Its base reduction comes from pRedBCEfet.
                        if (
                            !string.IsNullOrEmpty(impostoICMSSubTag.pRedBCEfet) && !string.IsNullOrEmpty(impostoICMSSubTag.vBCEfet) && !string.IsNullOrEmpty(impostoICMSSubTag.pICMSEfet) && !string.IsNullOrEmpty(impostoICMSSubTag.vICMSEfet)
                        )
                        {
                            novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                                IdNotaFiscalItemEntradaNavigation = novoItem,
                            };
                            origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                            };
                            novoImpostoOrig.IdImposto = (short)ImpostoEnum.EST_RETENCAO_ICMS;
                            origImpostoFCP.CodSituacaoTributaria = impostoCST;
                            origImpostoFCP.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCEfet);
                            origImpostoFCP.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pICMSEfet);
                            origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMSEfet);
                            origImpostoFCP.PorcReducaoBase = decimal.Parse("0" + impostoICMSSubTag.pRedBCEfet);

                            novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                            novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                            novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                            novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                            origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                            novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                            lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);
                        }
                        // The substitute amount alone triggers this record. It has no base or rate
                        // tags.
                        if (
                            !string.IsNullOrEmpty(impostoICMSSubTag.vICMSSubstituto)
                        )
                        {
                            novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                                IdNotaFiscalItemEntradaNavigation = novoItem,
                            };
                            origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                            };
                            // Only the value is filled. Base and rate are not assigned on the
                            // working record here, and the companion's base and rate stay null.
                            novoImpostoOrig.IdImposto = (short)ImpostoEnum.SUBSTITUTO_ICMS;
                            origImpostoFCP.CodSituacaoTributaria = impostoCST;
                            origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMSSubstituto);

                            novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                            novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                            origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                            novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                            lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);
                        }
                    }
                    else if (impostoICMSTagType == typeof(TNFeInfNFeDetImpostoICMSICMS70))
                    {
                        // ICMS70 gives a main record with a reduced base and always an ICMS_ST
                        // record. It may also add FCP, FCP-ST and desoneração records, each under
                        // its own condition.
                        var impostoICMSSubTag = (TNFeInfNFeDetImpostoICMSICMS70)impostoICMSTag.Item;
                        var impostoCST = impostoICMSSubTag.CST.ToString();
                        novoImposto.IdImposto = 10;
                        origImposto.CodSituacaoTributaria = impostoCST;
                        origImposto.CodModalidadeBase = impostoICMSSubTag.modBC.ToString();
                        origImposto.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBC);
                        origImposto.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pICMS);
                        origImposto.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMS);
                        origImposto.PorcReducaoBase = decimal.Parse("0" + impostoICMSSubTag.pRedBC);
                        // Unconditional ST record, as in ICMS10. Empty ST tags simply give zeros.
                        novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                        {
                            IdBeltaro = novoItem.IdBeltaro,
                            IdNotaFiscalItemEntradaNavigation = novoItem,
                        };
                        origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                        {
                            IdBeltaro = novoItem.IdBeltaro,
                        };
                        novoImpostoOrig.IdImposto = (short)ImpostoEnum.ICMS_ST;
                        origImpostoFCP.CodSituacaoTributaria = impostoCST;
                        origImpostoFCP.CodModalidadeBase = impostoICMSSubTag.modBCST.ToString();
                        origImpostoFCP.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCST);
                        origImpostoFCP.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pICMSST);
                        origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMSST);
                        origImpostoFCP.PorcReducaoBase = decimal.Parse("0" + impostoICMSSubTag.pRedBCST);
                        origImpostoFCP.PorcMargemAgregada = decimal.Parse("0" + impostoICMSSubTag.pMVAST);

                        novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                        novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                        novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                        novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                        origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                        novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                        lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);

                        if (
                            !string.IsNullOrEmpty(impostoICMSSubTag.pFCP) && !string.IsNullOrEmpty(impostoICMSSubTag.vFCP) && !string.IsNullOrEmpty(impostoICMSSubTag.vBCFCP)
                        )
                        {
                            // FCP on the own operation, all three tags required, base from vBCFCP.
                            novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                                IdNotaFiscalItemEntradaNavigation = novoItem,
                            };
                            origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                            };
                            novoImpostoOrig.IdImposto = (short)ImpostoEnum.FCP_ICMS;
                            origImpostoFCP.CodSituacaoTributaria = impostoCST;
                            origImpostoFCP.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pFCP);
                            origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vFCP);
                            origImpostoFCP.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCFCP);

                            novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                            novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                            novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                            novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                            origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                            novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                            lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);
                        }

                        //Se tiver o pFCPST entra aqui - TAG: pFCPST - impostoICMSSubTag.pFCPST
                        if (
                            !string.IsNullOrEmpty(impostoICMSSubTag.pFCPST) && !string.IsNullOrEmpty(impostoICMSSubTag.vFCPST) && !string.IsNullOrEmpty(impostoICMSSubTag.vBCFCPST)
                        )
                        {
                            // FCP on ST, all three tags required.
                            novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                                IdNotaFiscalItemEntradaNavigation = novoItem,
                            };
                            origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                            };
                            novoImpostoOrig.IdImposto = (short)ImpostoEnum.FCPST_ICMS;
                            origImpostoFCP.CodSituacaoTributaria = impostoCST;
                            origImpostoFCP.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pFCPST);
                            origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vFCPST);
                            origImpostoFCP.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCFCPST);

                            novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                            novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                            novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                            novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                            origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                            novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                            lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);
                        }
                        if (
                            !string.IsNullOrEmpty(impostoICMSSubTag.vICMSDeson) && !string.IsNullOrEmpty(impostoICMSSubTag.motDesICMS.ToString())
                        )
                        {
                            //TAG vICMSDeson, equivalente IdImposto 12 - Valor Desoneração
                            novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                                IdNotaFiscalItemEntradaNavigation = novoItem,
                            };
                            // The desoneração record follows the same shape as in ICMS20 and
                            // ICMS30.
                            origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                            };
                            novoImpostoOrig.IdImposto = (short)ImpostoEnum.ICMS_DESONERADO;
                            origImpostoFCP.CodSituacaoTributaria = impostoCST;
                            origImpostoFCP.Aliquota = 0;
                            origImpostoFCP.ValorImpostoOrig = 0;
                            origImpostoFCP.ValorBaseImpostoOrig = 0;
                            origImpostoFCP.ValorImpostoDesoneradoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMSDeson);
                            origImpostoFCP.CodMotivoDesoneracaoOrig = impostoICMSSubTag.motDesICMS.ToString();

                            novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                            novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                            novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                            novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                            origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                            novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                            lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);
                        }
                    }
                    else if (impostoICMSTagType == typeof(TNFeInfNFeDetImpostoICMSICMS90))
                    {
                        //TAG vICMS -> IdImposto = 10 -> Valor Imposto ICMS.ICMS salvo na tabela LnfNotaFiscalItemEntradaImpostoOrig
                        //TAG vICMSST -> IdImposto = 15 -> Valor Imposto ICMS.ST salvo na tabela LnfNotaFiscalItemEntradaImpostoOrig
                        //TAG vICMSDeson -> IdImposto = 12 -> Valor Desoneração salvo na tabela LnfNotaFiscalItemEntradaImpostoOrig

                        //exemplo XML
                        //<imposto>
                        //    <ICMS>
                        //        <ICMS90>
                        //            <orig>1</orig>
                        //            <CST>90</CST>
                        //            <modBC>3</modBC>
                        //            <pRedBC>33.06</pRedBC>
                        //            <vBC>6963.29</vBC>
                        //            <pICMS>7.00</pICMS>
                        //            <vICMS>487.43</vICMS>
                        //            <modBCST>4</modBCST>
                        //            <pMVAST>35.00</pMVAST>
                        //            <pRedBCST>32.65</pRedBCST>
                        //            <vBCST>9520.98</vBCST>
                        //            <pICMSST>7.00</pICMSST>
                        //            <vICMSST>666.47</vICMSST>
                        //            <pFCP>2.00</pFCP>
                        //            <vFCP>139.27</vFCP>
                        //            <vBCFCP>6963.29</vBCFCP>
                        //            <pFCPST>2.00</pFCPST>
                        //            <vFCPST>190.42</vFCPST>
                        //            <vBCFCPST>9520.98</vBCFCPST>
                        //        </ICMS90>
                        //    </ICMS>
                        //    <vTotTrib>0.00</vTotTrib>
                        //</imposto>
                        var impostoICMSSubTag = (TNFeInfNFeDetImpostoICMSICMS90)impostoICMSTag.Item;
                        // Traced with the sample above, the main record gets CST 90, base 6963.29,
                        // rate 7.00, value 487.43 and reduction 33.06. The ST record gets base
                        // 9520.98, rate 7.00, value 666.47, reduction 32.65 and margin 35.00.
                        var impostoCST = impostoICMSSubTag.CST.ToString();
                        novoImposto.IdImposto = 10;
                        origImposto.CodSituacaoTributaria = impostoCST;
                        origImposto.CodModalidadeBase = impostoICMSSubTag.modBC.ToString();
                        origImposto.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBC);
                        origImposto.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pICMS);
                        origImposto.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMS);
                        origImposto.PorcReducaoBase = decimal.Parse("0" + impostoICMSSubTag.pRedBC);
                        // As in ICMS10 and ICMS70, the ST record for ICMS90 is created without
                        // checking the ST tags.
                        novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                        {
                            IdBeltaro = novoItem.IdBeltaro,
                            IdNotaFiscalItemEntradaNavigation = novoItem,
                        };
                        origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                        {
                            IdBeltaro = novoItem.IdBeltaro,
                        };
                        novoImpostoOrig.IdImposto = (short)ImpostoEnum.ICMS_ST;
                        origImpostoFCP.CodSituacaoTributaria = impostoCST;
                        origImpostoFCP.CodModalidadeBase = impostoICMSSubTag.modBCST.ToString();
                        origImpostoFCP.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCST);
                        origImpostoFCP.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pICMSST);
                        origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMSST);
                        origImpostoFCP.PorcReducaoBase = decimal.Parse("0" + impostoICMSSubTag.pRedBCST);
                        origImpostoFCP.PorcMargemAgregada = decimal.Parse("0" + impostoICMSSubTag.pMVAST);

                        novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                        novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                        novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                        novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                        origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                        novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                        lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);

                        // All three FCP tags are required. The sample gives rate 2.00, value
                        // 139.27 and base 6963.29.
                        if (
                            !string.IsNullOrEmpty(impostoICMSSubTag.pFCP) && !string.IsNullOrEmpty(impostoICMSSubTag.vFCP) && !string.IsNullOrEmpty(impostoICMSSubTag.vBCFCP)
                        )
                        {
                            novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                                IdNotaFiscalItemEntradaNavigation = novoItem,
                            };
                            origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                            };
                            novoImpostoOrig.IdImposto = (short)ImpostoEnum.FCP_ICMS;
                            origImpostoFCP.CodSituacaoTributaria = impostoCST;
                            origImpostoFCP.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pFCP);
                            origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vFCP);
                            origImpostoFCP.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCFCP);

                            novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                            novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                            novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                            novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                            origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                            novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                            lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);
                        }

                        // Here any one of pFCPST, vFCPST or vBCFCPST is enough, because the test
                        // uses ||. Tags that are missing parse to 0. The sample sets all three,
                        // giving rate 2.00, value 190.42 and base 9520.98.
                        if (
                            !string.IsNullOrEmpty(impostoICMSSubTag.pFCPST) || !string.IsNullOrEmpty(impostoICMSSubTag.vFCPST) || !string.IsNullOrEmpty(impostoICMSSubTag.vBCFCPST)
                        )
                        {
                            novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                                IdNotaFiscalItemEntradaNavigation = novoItem,
                            };
                            origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                            };
                            novoImpostoOrig.IdImposto = (short)ImpostoEnum.FCPST_ICMS;
                            origImpostoFCP.CodSituacaoTributaria = impostoCST;
                            origImpostoFCP.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pFCPST);
                            origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vFCPST);
                            origImpostoFCP.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCFCPST);

                            novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                            novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                            novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                            novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                            origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                            novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                            lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);
                        }

                        // The sample has no vICMSDeson, so it gets no desonerated record. Its
                        // final list order is ST, FCP, FCP-ST, then the main ICMS record.
                        if (
                            //TAG vICMSDeson, IdImposto = 12, Valor Desoneração. Exemplo preenchido: <vICMSDeson>156922.00</vICMSDeson>
                            !string.IsNullOrEmpty(impostoICMSSubTag.vICMSDeson) && !string.IsNullOrEmpty(impostoICMSSubTag.motDesICMS.ToString())
                        )
                        {
                            novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                                IdNotaFiscalItemEntradaNavigation = novoItem,
                            };
                            origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                            };
                            novoImpostoOrig.IdImposto = (short)ImpostoEnum.ICMS_DESONERADO;
                            origImpostoFCP.CodSituacaoTributaria = impostoCST;
                            origImpostoFCP.Aliquota = 0;
                            origImpostoFCP.ValorImpostoOrig = 0;
                            origImpostoFCP.ValorBaseImpostoOrig = 0;
                            origImpostoFCP.ValorImpostoDesoneradoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMSDeson);
                            origImpostoFCP.CodMotivoDesoneracaoOrig = impostoICMSSubTag.motDesICMS.ToString();

                            novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                            novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                            novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                            novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                            origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                            novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                            lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);
                        }
                    }
                    else if (impostoICMSTagType == typeof(TNFeInfNFeDetImpostoICMSICMSPart))
                    {
                        // ICMSPart gives a main record plus an unconditional ICMS_ST record, built
                        // exactly as in ICMS70. This branch has no FCP or desoneração checks.
                        var impostoICMSSubTag = (TNFeInfNFeDetImpostoICMSICMSPart)impostoICMSTag.Item;
                        var impostoCST = impostoICMSSubTag.CST.ToString();
                        novoImposto.IdImposto = 10;
                        origImposto.CodSituacaoTributaria = impostoCST;
                        origImposto.CodModalidadeBase = impostoICMSSubTag.modBC.ToString();
                        origImposto.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBC);
                        origImposto.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pICMS);
                        origImposto.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMS);
                        origImposto.PorcReducaoBase = decimal.Parse("0" + impostoICMSSubTag.pRedBC);
                        novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                        {
                            IdBeltaro = novoItem.IdBeltaro,
                            IdNotaFiscalItemEntradaNavigation = novoItem,
                        };
                        origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                        {
                            IdBeltaro = novoItem.IdBeltaro,
                        };
                        novoImpostoOrig.IdImposto = (short)ImpostoEnum.ICMS_ST;
                        origImpostoFCP.CodSituacaoTributaria = impostoCST;
                        origImpostoFCP.CodModalidadeBase = impostoICMSSubTag.modBCST.ToString();
                        origImpostoFCP.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCST);
                        origImpostoFCP.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pICMSST);
                        origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMSST);
                        origImpostoFCP.PorcReducaoBase = decimal.Parse("0" + impostoICMSSubTag.pRedBCST);
                        origImpostoFCP.PorcMargemAgregada = decimal.Parse("0" + impostoICMSSubTag.pMVAST);

                        novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                        novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                        novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                        novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                        origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                        novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;
                        // Added before the main record, which is appended after the chain.
                        lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);
                    }
                    else if (impostoICMSTagType == typeof(TNFeInfNFeDetImpostoICMSICMSSN101))
                    {
                        // In the Simples groups, CSOSN takes the place of CST in
                        // CodSituacaoTributaria. SN101 stores only the credit rate and value, so
                        // its base becomes 0.
                        var impostoICMSSubTag = (TNFeInfNFeDetImpostoICMSICMSSN101)impostoICMSTag.Item;
                        var impostoCST = impostoICMSSubTag.CSOSN.ToString();
                        novoImposto.IdImposto = (short)ImpostoEnum.CREDITO_IPTU_ICMS;
                        origImposto.CodSituacaoTributaria = impostoCST;
                        origImposto.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pCredSN);
                        origImposto.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vCredICMSSN);
                    }
                    else if (impostoICMSTagType == typeof(TNFeInfNFeDetImpostoICMSICMSSN102))
                    {
                        // SN102 records only the CSOSN. The main record's base, rate and value all
                        // come out as 0.
                        var impostoICMSSubTag = (TNFeInfNFeDetImpostoICMSICMSSN102)impostoICMSTag.Item;
                        var impostoCST = impostoICMSSubTag.CSOSN.ToString();
                        novoImposto.IdImposto = (short)ImpostoEnum.CREDITO_IPTU_ICMS;
                        origImposto.CodSituacaoTributaria = impostoCST;
                    }
                    else if (impostoICMSTagType == typeof(TNFeInfNFeDetImpostoICMSICMSSN201))
                    {
                        // SN201 gives a main credit record, always an ICMS_ST record, and an
                        // FCP-ST record if any one of its three tags is present.
                        var impostoICMSSubTag = (TNFeInfNFeDetImpostoICMSICMSSN201)impostoICMSTag.Item;
                        var impostoCST = impostoICMSSubTag.CSOSN.ToString();
                        novoImposto.IdImposto = (short)ImpostoEnum.CREDITO_IPTU_ICMS;
                        origImposto.CodSituacaoTributaria = impostoCST;
                        origImposto.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pCredSN);
                        origImposto.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vCredICMSSN);

                        novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                        {
                            IdBeltaro = novoItem.IdBeltaro,
                            IdNotaFiscalItemEntradaNavigation = novoItem,
                        };
                        origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                        {
                            IdBeltaro = novoItem.IdBeltaro,
                        };
                        novoImpostoOrig.IdImposto = (short)ImpostoEnum.ICMS_ST;
                        origImpostoFCP.CodSituacaoTributaria = impostoCST;
                        origImpostoFCP.CodModalidadeBase = impostoICMSSubTag.modBCST.ToString();
                        origImpostoFCP.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCST);
                        origImpostoFCP.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pICMSST);
                        origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMSST);
                        origImpostoFCP.PorcReducaoBase = decimal.Parse("0" + impostoICMSSubTag.pRedBCST);
                        origImpostoFCP.PorcMargemAgregada = decimal.Parse("0" + impostoICMSSubTag.pMVAST);

                        novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                        novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                        novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                        novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                        origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                        novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                        lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);

                        // Any-of test, as in ICMS90. A missing tag among the three yields 0 in the
                        // record.
                        if (
                            !string.IsNullOrEmpty(impostoICMSSubTag.pFCPST) || !string.IsNullOrEmpty(impostoICMSSubTag.vFCPST) || !string.IsNullOrEmpty(impostoICMSSubTag.vBCFCPST)
                        )
                        {
                            novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                                IdNotaFiscalItemEntradaNavigation = novoItem,
                            };
                            origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                            };
                            novoImpostoOrig.IdImposto = (short)ImpostoEnum.FCPST_ICMS;
                            origImpostoFCP.CodSituacaoTributaria = impostoCST;
                            origImpostoFCP.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pFCPST);
                            origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vFCPST);
                            origImpostoFCP.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCFCPST);

                            novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                            novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                            novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                            novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                            origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                            novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                            lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);
                        }
                    }
                    else if (impostoICMSTagType == typeof(TNFeInfNFeDetImpostoICMSICMSSN202))
                    {

                        // In SN202 the main record is itself the ICMS_ST one, filled from the ST
                        // tags as in ICMS30.
                        var impostoICMSSubTag = (TNFeInfNFeDetImpostoICMSICMSSN202)impostoICMSTag.Item;
                        var impostoCST = impostoICMSSubTag.CSOSN.ToString();
                        novoImposto.IdImposto = (short)ImpostoEnum.ICMS_ST;
                        origImposto.CodSituacaoTributaria = impostoCST;
                        origImposto.CodModalidadeBase = impostoICMSSubTag.modBCST.ToString();
                        origImposto.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCST);
                        origImposto.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pICMSST);
                        origImposto.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMSST);
                        origImposto.PorcReducaoBase = decimal.Parse("0" + impostoICMSSubTag.pRedBCST);
                        origImposto.PorcMargemAgregada = decimal.Parse("0" + impostoICMSSubTag.pMVAST);

                        // Any one of the three FCP-ST tags is enough to add this record.
                        if (
                            !string.IsNullOrEmpty(impostoICMSSubTag.pFCPST) || !string.IsNullOrEmpty(impostoICMSSubTag.vFCPST) || !string.IsNullOrEmpty(impostoICMSSubTag.vBCFCPST)
                        )
                        {
                            novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                                IdNotaFiscalItemEntradaNavigation = novoItem,
                            };
                            origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                            };
                            novoImpostoOrig.IdImposto = (short)ImpostoEnum.FCPST_ICMS;
                            origImpostoFCP.CodSituacaoTributaria = impostoCST;
                            origImpostoFCP.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pFCPST);
                            origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vFCPST);
                            origImpostoFCP.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCFCPST);

                            novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                            novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                            novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                            novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                            origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                            novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                            lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);
                        }
                    }
                    else if (impostoICMSTagType == typeof(TNFeInfNFeDetImpostoICMSICMSSN500))
                    {
                        // SN500 mirrors ICMS60: id 16 with retained base, pST and retained value.
                        // It then adds retention FCP, effective-values and substitute records.
                        var impostoICMSSubTag = (TNFeInfNFeDetImpostoICMSICMSSN500)impostoICMSTag.Item;
                        var impostoCST = impostoICMSSubTag.CSOSN.ToString();
                        novoImposto.IdImposto = 16;
                        origImposto.CodSituacaoTributaria = impostoCST;
                        origImposto.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCSTRet);
                        origImposto.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pST);
                        origImposto.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMSSTRet);
                        // Unlike ICMS60, a single retention-FCP tag with text is enough here.
                        if (
                            !string.IsNullOrEmpty(impostoICMSSubTag.pFCPSTRet) || !string.IsNullOrEmpty(impostoICMSSubTag.vFCPSTRet) || !string.IsNullOrEmpty(impostoICMSSubTag.vBCFCPSTRet)
                        )
                        {
                            novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                                IdNotaFiscalItemEntradaNavigation = novoItem,
                            };
                            origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                            };
                            novoImpostoOrig.IdImposto = (short)ImpostoEnum.FCP_RETENCAO_ICMS;
                            origImpostoFCP.CodSituacaoTributaria = impostoCST;
                            origImpostoFCP.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pFCPSTRet);
                            origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vFCPSTRet);
                            origImpostoFCP.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCFCPSTRet);

                            novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                            novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                            novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                            novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                            origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                            novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                            lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);
                        }
                        // Any one of the four effective-value tags triggers this record. Absent
                        // ones become 0.
                        if (
                            !string.IsNullOrEmpty(impostoICMSSubTag.pRedBCEfet) || !string.IsNullOrEmpty(impostoICMSSubTag.vBCEfet) || !string.IsNullOrEmpty(impostoICMSSubTag.pICMSEfet) || !string.IsNullOrEmpty(impostoICMSSubTag.vICMSEfet)
                        )
                        {
                            novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                                IdNotaFiscalItemEntradaNavigation = novoItem,
                            };
                            origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                            };
                            novoImpostoOrig.IdImposto = (short)ImpostoEnum.EST_RETENCAO_ICMS;
                            origImpostoFCP.CodSituacaoTributaria = impostoCST;
                            origImpostoFCP.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pICMSEfet);
                            origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMSEfet);
                            origImpostoFCP.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCEfet);
                            origImpostoFCP.PorcReducaoBase = decimal.Parse("0" + impostoICMSSubTag.pRedBCEfet);

                            novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                            novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                            novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                            novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                            origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                            novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                            lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);
                        }
                        // Substitute amount only, as in ICMS60. Base and rate are left unset.
                        if (
                            !string.IsNullOrEmpty(impostoICMSSubTag.vICMSSubstituto)
                        )
                        {
                            novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                                IdNotaFiscalItemEntradaNavigation = novoItem,
                            };
                            origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                            };
                            novoImpostoOrig.IdImposto = (short)ImpostoEnum.SUBSTITUTO_ICMS;
                            origImpostoFCP.CodSituacaoTributaria = impostoCST;
                            origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMSSubstituto);

                            novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                            novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                            origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                            novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                            lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);
                        }
                    }
                    else if (impostoICMSTagType == typeof(TNFeInfNFeDetImpostoICMSICMSSN900))
                    {
                        // SN900's main record uses the CREDITO_IPTU_ICMS id but holds the
                        // own-operation vBC, pICMS, vICMS and pRedBC values. An ICMS_ST record and
                        // a second CREDITO_IPTU_ICMS record follow, so two records share that id.
                        var impostoICMSSubTag = (TNFeInfNFeDetImpostoICMSICMSSN900)impostoICMSTag.Item;
                        var impostoCST = impostoICMSSubTag.CSOSN.ToString();
                        novoImposto.IdImposto = (short)ImpostoEnum.CREDITO_IPTU_ICMS;
                        origImposto.CodSituacaoTributaria = impostoCST;
                        origImposto.CodModalidadeBase = impostoICMSSubTag.modBC.ToString();
                        origImposto.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBC);
                        origImposto.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pICMS);
                        origImposto.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMS);
                        origImposto.PorcReducaoBase = decimal.Parse("0" + impostoICMSSubTag.pRedBC);

                        // Unconditional ST record built from the ST tags.
                        novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                        {
                            IdBeltaro = novoItem.IdBeltaro,
                            IdNotaFiscalItemEntradaNavigation = novoItem,
                        };
                        origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                        {
                            IdBeltaro = novoItem.IdBeltaro,
                        };
                        novoImpostoOrig.IdImposto = (short)ImpostoEnum.ICMS_ST;
                        origImpostoFCP.CodSituacaoTributaria = impostoCST;
                        origImpostoFCP.CodModalidadeBase = impostoICMSSubTag.modBCST.ToString();
                        origImpostoFCP.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCST);
                        origImpostoFCP.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pICMSST);
                        origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vICMSST);
                        origImpostoFCP.PorcReducaoBase = decimal.Parse("0" + impostoICMSSubTag.pRedBCST);
                        origImpostoFCP.PorcMargemAgregada = decimal.Parse("0" + impostoICMSSubTag.pMVAST);

                        novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                        novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                        novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                        novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                        origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                        novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                        lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);

                        // The second record with the credit id holds pCredSN and vCredICMSSN. Its
                        // base is never assigned, so it becomes 0.
                        novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                        {
                            IdBeltaro = novoItem.IdBeltaro,
                            IdNotaFiscalItemEntradaNavigation = novoItem,
                        };
                        origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                        {
                            IdBeltaro = novoItem.IdBeltaro,
                        };
                        novoImpostoOrig.IdImposto = (short)ImpostoEnum.CREDITO_IPTU_ICMS;
                        origImpostoFCP.CodSituacaoTributaria = impostoCST;
                        origImpostoFCP.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pCredSN);
                        origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vCredICMSSN);

                        novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                        novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                        novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                        novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                        origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                        novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                        lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);

                        // Any-of test again. This may make SN900 produce four records in total.
                        if (
                            !string.IsNullOrEmpty(impostoICMSSubTag.pFCPST) || !string.IsNullOrEmpty(impostoICMSSubTag.vFCPST) || !string.IsNullOrEmpty(impostoICMSSubTag.vBCFCPST)
                        )
                        {
                            novoImpostoOrig = new LnfNotaFiscalItemEntradaImposto()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                                IdNotaFiscalItemEntradaNavigation = novoItem,
                            };
                            origImpostoFCP = new LnfNotaFiscalItemEntradaImpostoOrig()
                            {
                                IdBeltaro = novoItem.IdBeltaro,
                            };
                            novoImpostoOrig.IdImposto = (short)ImpostoEnum.FCPST_ICMS;
                            origImpostoFCP.CodSituacaoTributaria = impostoCST;
                            origImpostoFCP.Aliquota = decimal.Parse("0" + impostoICMSSubTag.pFCPST);
                            origImpostoFCP.ValorImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vFCPST);
                            origImpostoFCP.ValorBaseImpostoOrig = decimal.Parse("0" + impostoICMSSubTag.vBCFCPST);

                            novoImpostoOrig.CodSituacaoTributaria = impostoCST;
                            novoImpostoOrig.ValorBaseImposto = origImpostoFCP.ValorBaseImpostoOrig ?? 0;
                            novoImpostoOrig.Aliquota = origImpostoFCP.Aliquota ?? 0;
                            novoImpostoOrig.ValorImposto = origImpostoFCP.ValorImpostoOrig ?? 0;
                            origImpostoFCP.IdNotaFiscalItemEntradaImpostoNavigation = novoImpostoOrig;
                            novoImpostoOrig.LnfNotaFiscalItemEntradaImpostoOrig = origImpostoFCP;

                            lnfNotaFiscalItemEntradaImpostos.Add(novoImpostoOrig);
                        }
                    }
                    // The main ICMS record is added only if some branch set a positive id. Extra
                    // records already in the list stay there even when the main one is dropped.
                    if (novoImposto.IdImposto > 0)
                    {
                        // The main record's CodSituacaoTributaria is not set. The CST is kept only
                        // on its companion, unlike the extras, which carry it on both objects.
                        novoImposto.ValorBaseImposto = origImposto.ValorBaseImpostoOrig ?? 0;
                        novoImposto.Aliquota = origImposto.Aliquota ?? 0;
                        novoImposto.ValorImposto = origImposto.ValorImpostoOrig ?? 0;
                        novoImposto.LnfNotaFiscalItemEntradaImpostoOrig = origImposto;
                        lnfNotaFiscalItemEntradaImpostos.Add(novoImposto);
                    }
                }
                else if (impostoTagType == typeof(TIpi))
                {
                    // IPI gives at most one record. Only the IPITrib and IPINT sub-groups are
                    // handled.
                    var impostoTIpi = (TIpi)impostoTag;
                    var novoImposto = new LnfNotaFiscalItemEntradaImposto()
                    {
                        IdBeltaro = novoItem.IdBeltaro,
                        IdNotaFiscalItemEntradaNavigation = novoItem,
                    };
                    var origImposto = new LnfNotaFiscalItemEntradaImpostoOrig()
                    {
                        IdBeltaro = novoItem.IdBeltaro,
                    };
                    var impostoSubTagType = impostoTIpi.Item.GetType();
                    if (impostoSubTagType == typeof(TIpiIPITrib))
                    {
                        var impostoSubTag = (TIpiIPITrib)impostoTIpi.Item;
                        novoImposto.IdImposto = (short)ImpostoEnum.IPI_TAXADO;
                        origImposto.CodSituacaoTributaria = impostoSubTag.CST.ToString();
                        origImposto.CodModalidadeBase = null;
                        origImposto.ValorImpostoOrig = decimal.Parse("0" + impostoSubTag.vIPI);
                        // Items and ItemsElementName are parallel arrays, where index i of the
                        // second names the tag that filled index i of the first. Only pIPI and vBC
                        // are read. Example: names [vBC, pIPI] with Items ["100.00", "5.00"] give
                        // base 100 and rate 5. Any other choice leaves both null, so they become
                        // 0.
                        for (int i = 0; i < impostoSubTag.Items.Length; i++)
                        {
                            var impostoElemType = impostoSubTag.ItemsElementName[i];
                            switch (impostoElemType)
                            {
                                case ItemsChoiceType.pIPI:
                                    origImposto.Aliquota = decimal.Parse("0" + impostoSubTag.Items[i]);
                                    break;
                                case ItemsChoiceType.vBC:
                                    origImposto.ValorBaseImpostoOrig = decimal.Parse("0" + impostoSubTag.Items[i]);
                                    break;
                            }
                        }
                    }
                    else if (impostoSubTagType == typeof(TIpiIPINT))
                    {
                        // IPINT uses the same id as the taxed case but records only the CST. Base,
                        // rate and value become 0.
                        var impostoSubTag = (TIpiIPINT)impostoTIpi.Item;
                        novoImposto.IdImposto = (short)ImpostoEnum.IPI_TAXADO;
                        origImposto.CodSituacaoTributaria = impostoSubTag.CST.ToString();
                    }

                    // Any other IPI sub-group leaves the id unset, so no IPI record is added for
                    // that tag.
                    if (novoImposto.IdImposto > 0)
                    {
                        novoImposto.ValorBaseImposto = origImposto.ValorBaseImpostoOrig ?? 0;
                        novoImposto.Aliquota = origImposto.Aliquota ?? 0;
                        novoImposto.ValorImposto = origImposto.ValorImpostoOrig ?? 0;
                        novoImposto.LnfNotaFiscalItemEntradaImpostoOrig = origImposto;
                        lnfNotaFiscalItemEntradaImpostos.Add(novoImposto);
                    }
                }
                else if (impostoTagType == typeof(TNFeInfNFeDetImpostoII))
                {
                    var impostoII = (TNFeInfNFeDetImpostoII)impostoTag;
                    var novoImposto = new LnfNotaFiscalItemEntradaImposto()
                    {
                        IdBeltaro = novoItem.IdBeltaro,
                        IdNotaFiscalItemEntradaNavigation = novoItem,
                    };
                    var origImposto = new LnfNotaFiscalItemEntradaImpostoOrig()
                    {
                        IdBeltaro = novoItem.IdBeltaro,
                    };
                    // Takes the first catalogue row whose CodImpostoXml equals "II" exactly. If no
                    // such row exists, an AppException is thrown and the whole call ends without
                    // returning a list.
                    var lcfImposto = lcfImpostos.FirstOrDefault(w => w.CodImpostoXml == "II");
                    if (lcfImposto == null)
                    {
                        throw new AppException($"Não foi encontrada informação para o CodImpostoXML = 'II'");
                    }
                    novoImposto.IdImposto = lcfImposto.IdImposto;
                    origImposto.ValorBaseImpostoOrig = decimal.Parse("0" + impostoII.vBC);
                    origImposto.ValorImpostoOrig = decimal.Parse("0" + impostoII.vII);
                    origImposto.Aliquota = (origImposto.ValorBaseImpostoOrig.Value / novoItem.ValorItem.Value) * 100;

                    // Like the other records, this one copies its working base, rate and amount
                    // from the original values and links to them.
                    novoImposto.ValorBaseImposto = origImposto.ValorBaseImpostoOrig ?? 0;
                    novoImposto.Aliquota = origImposto.Aliquota ?? 0;
                    novoImposto.ValorImposto = origImposto.ValorImpostoOrig ?? 0;
                    novoImposto.LnfNotaFiscalItemEntradaImpostoOrig = origImposto;

                    lnfNotaFiscalItemEntradaImpostos.Add(novoImposto);
                    // An IOF record is added only when vIOF has text. It reuses the II variables
                    // and takes the same vBC as its base.
                    if(!string.IsNullOrEmpty(impostoII.vIOF))
                    {
                        novoImposto = new LnfNotaFiscalItemEntradaImposto()
                        {
                            IdBeltaro = novoItem.IdBeltaro,
                            IdNotaFiscalItemEntradaNavigation = novoItem,
                        };
                        origImposto = new LnfNotaFiscalItemEntradaImpostoOrig()
                        {
                            IdBeltaro = novoItem.IdBeltaro,
                        };
                        // Looks up the catalogue row for "IOF" in the same list loaded at the
                        // start.
                        lcfImposto = lcfImpostos.FirstOrDefault(w => w.CodImpostoXml == "IOF");
                        novoImposto.IdImposto = lcfImposto.IdImposto;
                        origImposto.ValorBaseImpostoOrig = decimal.Parse("0" + impostoII.vBC);
                        origImposto.ValorImpostoOrig = decimal.Parse("0" + impostoII.vIOF);
                        origImposto.Aliquota = (origImposto.ValorBaseImpostoOrig.Value / novoItem.ValorItem.Value) * 100;

                        novoImposto.ValorBaseImposto = origImposto.ValorBaseImpostoOrig ?? 0;
                        novoImposto.Aliquota = origImposto.Aliquota ?? 0;
                        novoImposto.ValorImposto = origImposto.ValorImpostoOrig ?? 0;
                        novoImposto.LnfNotaFiscalItemEntradaImpostoOrig = origImposto;

                        lnfNotaFiscalItemEntradaImpostos.Add(novoImposto);
                    }
                }
                else if (impostoTagType == typeof(TNFeInfNFeDetImpostoISSQN))
                {
                    var novoImposto = new LnfNotaFiscalItemEntradaImposto()
                    {
                        IdBeltaro = novoItem.IdBeltaro,
                        IdNotaFiscalItemEntradaNavigation = novoItem,
                    };
                    var origImposto = new LnfNotaFiscalItemEntradaImpostoOrig()
                    {
                        IdBeltaro = novoItem.IdBeltaro,
                    };
                    var impostoISSQN = (TNFeInfNFeDetImpostoISSQN)impostoTag;
                    var cst = "";
                    // ISSQN also uses parallel choice arrays. Array.IndexOf returns -1 when no
                    // cSitTrib tag is present, and in that case cst stays an empty string.
                    var index = Array.IndexOf(impostoISSQN.ItemsElementName, ItemsChoiceType1.cSitTrib);
                    if (index >= 0)
                    {
                        cst = impostoISSQN.Items[index].ToString();
                    }
                    novoImposto.IdImposto = (short)ImpostoEnum.ISSQN;
                    origImposto.CodSituacaoTributaria = cst;
                    origImposto.ValorBaseImpostoOrig = decimal.Parse("0" + impostoISSQN.vBC);
                    origImposto.Aliquota = decimal.Parse("0" + impostoISSQN.vAliq);
                    origImposto.ValorImpostoOrig = decimal.Parse("0" + impostoISSQN.vISSQN);

                    // Unlike the main ICMS record, ISSQN stores the situation code on the working
                    // record as well as on the companion.
                    novoImposto.CodSituacaoTributaria = cst;
                    novoImposto.ValorBaseImposto = origImposto.ValorBaseImpostoOrig ?? 0;
                    novoImposto.Aliquota = origImposto.Aliquota ?? 0;
                    novoImposto.ValorImposto = origImposto.ValorImpostoOrig ?? 0;
                    novoImposto.LnfNotaFiscalItemEntradaImpostoOrig = origImposto;
                    lnfNotaFiscalItemEntradaImpostos.Add(novoImposto);
                }
            }

            #region PIS

            // PIS is read from its own property, not from Items, so it is handled once per item
            // after the loop. A null PIS adds nothing.
            if((impostoPIS = item.imposto.PIS) != null)
            {
                var novoImposto = new LnfNotaFiscalItemEntradaImposto()
                {
                    IdBeltaro = novoItem.IdBeltaro,
                    IdNotaFiscalItemEntradaNavigation = novoItem,
                };
                var origImposto = new LnfNotaFiscalItemEntradaImpostoOrig()
                {
                    IdBeltaro = novoItem.IdBeltaro,
                };
                // Four PIS sub-groups are recognised, and all map to the same id. Any other
                // sub-group leaves the id unset, and no PIS record is added.
                var impostoSubTagType = impostoPIS.Item.GetType();
                if(impostoSubTagType == typeof(TNFeInfNFeDetImpostoPISPISAliq))
                {
                    // PISAliq supplies base, rate and value directly, with no modality.
                    var impostoSubTagNFe = (TNFeInfNFeDetImpostoPISPISAliq)impostoPIS.Item;
                    novoImposto.IdImposto = (short)ImpostoEnum.PIS_OPER_TRIBU;
                    origImposto.CodSituacaoTributaria = impostoSubTagNFe.CST.ToString();
                    origImposto.CodModalidadeBase = null;
                    origImposto.ValorBaseImpostoOrig = decimal.Parse("0" + impostoSubTagNFe.vBC);
                    origImposto.Aliquota = decimal.Parse("0" + impostoSubTagNFe.pPIS);
                    origImposto.ValorImpostoOrig = decimal.Parse("0" + impostoSubTagNFe.vPIS);
                }
                else if(impostoSubTagType == typeof(TNFeInfNFeDetImpostoPISPISOutr))
                {
                    var impostoSubTagNFe = (TNFeInfNFeDetImpostoPISPISOutr)impostoPIS.Item;
                    novoImposto.IdImposto = (short)ImpostoEnum.PIS_OPER_TRIBU;
                    // PadLeft(2, '0') pads only codes shorter than two characters, so "1" becomes
                    // "01" and "49" stays "49". Only the PISOutr branch pads.
                    origImposto.CodSituacaoTributaria = impostoSubTagNFe.CST.ToString().PadLeft(2, '0');
                    origImposto.ValorImpostoOrig = decimal.Parse("0" + impostoSubTagNFe.vPIS);
                    // Same parallel-array reading as IPITrib. Only pPIS and vBC are taken, and any
                    // other choice leaves rate and base at 0.
                    for (int i = 0; i < impostoSubTagNFe.Items.Length; i++)
                    {
                        var impostoElemType = impostoSubTagNFe.ItemsElementName[i];
                        switch (impostoElemType)
                        {
                            case ItemsChoiceType2.pPIS:
                                origImposto.Aliquota = decimal.Parse("0" + impostoSubTagNFe.Items[i]);
                                break;
                            case ItemsChoiceType2.vBC:
                                origImposto.ValorBaseImpostoOrig = decimal.Parse("0" + impostoSubTagNFe.Items[i]);
                                break;
                        }
                    }
                }
                else if (impostoSubTagType == typeof(TNFeInfNFeDetImpostoPISPISNT))
                {
                    // PISNT records only the CST. All amounts become 0.
                    var impostoSubTagNFe = (TNFeInfNFeDetImpostoPISPISNT)impostoPIS.Item;
                    novoImposto.IdImposto = (short)ImpostoEnum.PIS_OPER_TRIBU;
                    origImposto.CodSituacaoTributaria = impostoSubTagNFe.CST.ToString();
                }
                else if (impostoSubTagType == typeof(TNFeInfNFeDetImpostoPISPISQtde))
                {
                    // PISQtde keeps only the value. Base and rate stay null and become 0 on the
                    // working record.
                    var impostoSubTagNFe = (TNFeInfNFeDetImpostoPISPISQtde)impostoPIS.Item;
                    novoImposto.IdImposto = (short)ImpostoEnum.PIS_OPER_TRIBU;
                    origImposto.CodSituacaoTributaria = impostoSubTagNFe.CST.ToString();
                    origImposto.CodModalidadeBase = null;
                    origImposto.ValorImpostoOrig = decimal.Parse("0" + impostoSubTagNFe.vPIS);
                }
                if (novoImposto.IdImposto > 0)
                {
                    novoImposto.ValorBaseImposto = origImposto.ValorBaseImpostoOrig ?? 0;
                    novoImposto.Aliquota = origImposto.Aliquota ?? 0;
                    novoImposto.ValorImposto = origImposto.ValorImpostoOrig ?? 0;
                    novoImposto.LnfNotaFiscalItemEntradaImpostoOrig = origImposto;
                    lnfNotaFiscalItemEntradaImpostos.Add(novoImposto);
                }
            }

            #endregion PIS

            #region COFINS

            // COFINS mirrors the PIS block. It reads its own property, uses one id for every
            // sub-group, and adds nothing when the group is absent.
            if ((impostoCOFINS = item.imposto.COFINS) != null)
            {
                var novoImposto = new LnfNotaFiscalItemEntradaImposto()
                {
                    IdBeltaro = novoItem.IdBeltaro,
                    IdNotaFiscalItemEntradaNavigation = novoItem,
                };
                var origImposto = new LnfNotaFiscalItemEntradaImpostoOrig()
                {
                    IdBeltaro = novoItem.IdBeltaro,
                };
                var impostoSubTagType = impostoCOFINS.Item.GetType();
                if (impostoSubTagType == typeof(TNFeInfNFeDetImpostoCOFINSCOFINSAliq))
                {
                    var impostoSubTagNFe = (TNFeInfNFeDetImpostoCOFINSCOFINSAliq)impostoCOFINS.Item;
                    novoImposto.IdImposto = (short)ImpostoEnum.COFINS_OP_TRIB;
                    origImposto.CodSituacaoTributaria = impostoSubTagNFe.CST.ToString();
                    origImposto.CodModalidadeBase = null;
                    origImposto.ValorBaseImpostoOrig = decimal.Parse(impostoSubTagNFe.vBC);
                    // Rate and value use the "0" prefix, so a missing pCOFINS or vCOFINS gives 0.
                    origImposto.Aliquota = decimal.Parse("0" + impostoSubTagNFe.pCOFINS);
                    origImposto.ValorImpostoOrig = decimal.Parse("0" + impostoSubTagNFe.vCOFINS);
                }
                else if (impostoSubTagType == typeof(TNFeInfNFeDetImpostoCOFINSCOFINSNT))
                {
                    // COFINSNT keeps only the CST.
                    var impostoSubTagNFe = (TNFeInfNFeDetImpostoCOFINSCOFINSNT)impostoCOFINS.Item;
                    novoImposto.IdImposto = (short)ImpostoEnum.COFINS_OP_TRIB;
                    origImposto.CodSituacaoTributaria = impostoSubTagNFe.CST.ToString();
                }
                else if (impostoSubTagType == typeof(TNFeInfNFeDetImpostoCOFINSCOFINSOutr))
                {
                    // COFINSOutr reads rate and base from the choice arrays, like PISOutr, but its
                    // CST is stored without padding.
                    var impostoSubTagNFe = (TNFeInfNFeDetImpostoCOFINSCOFINSOutr)impostoCOFINS.Item;
                    novoImposto.IdImposto = (short)ImpostoEnum.COFINS_OP_TRIB;
                    origImposto.CodSituacaoTributaria = impostoSubTagNFe.CST.ToString();
                    origImposto.ValorImpostoOrig = decimal.Parse("0" + impostoSubTagNFe.vCOFINS);
                    for (int i = 0; i < impostoSubTagNFe.Items.Length; i++)
                    {
                        var impostoElemType = impostoSubTagNFe.ItemsElementName[i];
                        switch (impostoElemType)
                        {
                            case ItemsChoiceType4.pCOFINS:
                                origImposto.Aliquota = decimal.Parse("0" + impostoSubTagNFe.Items[i]);
                                break;
                            case ItemsChoiceType4.vBC:
                                origImposto.ValorBaseImpostoOrig = decimal.Parse("0" + impostoSubTagNFe.Items[i]);
                                break;
                        }
                    }
                }
                else if (impostoSubTagType == typeof(TNFeInfNFeDetImpostoCOFINSCOFINSQtde))
                {
                    // COFINSQtde keeps only the value. Base and rate become 0.
                    var impostoSubTagNFe = (TNFeInfNFeDetImpostoCOFINSCOFINSQtde)impostoCOFINS.Item;
                    novoImposto.IdImposto = (short)ImpostoEnum.COFINS_OP_TRIB;
                    origImposto.CodSituacaoTributaria = impostoSubTagNFe.CST.ToString();
                    origImposto.CodModalidadeBase = null;
                    origImposto.ValorImpostoOrig = decimal.Parse("0" + impostoSubTagNFe.vCOFINS);
                }
                if (novoImposto.IdImposto > 0)
                {
                    novoImposto.ValorBaseImposto = origImposto.ValorBaseImpostoOrig ?? 0;
                    novoImposto.Aliquota = origImposto.Aliquota ?? 0;
                    novoImposto.ValorImposto = origImposto.ValorImpostoOrig ?? 0;
                    novoImposto.LnfNotaFiscalItemEntradaImpostoOrig = origImposto;
                    lnfNotaFiscalItemEntradaImpostos.Add(novoImposto);
                }
            }

            #endregion COFINS

            #region impostoDevol
            // The returned-goods record needs both the impostoDevol element and its IPI child.
            if (
                (impostoDevol = item.impostoDevol) != null 
                && impostoDevol.IPI != null
            )
            {
                var novoImposto = new LnfNotaFiscalItemEntradaImposto()
                {
                    IdBeltaro = novoItem.IdBeltaro,
                    IdNotaFiscalItemEntradaNavigation = novoItem,
                };
                var origImposto = new LnfNotaFiscalItemEntradaImpostoOrig()
                {
                    IdBeltaro = novoItem.IdBeltaro,
                };
                // The rate comes from pDevol and the value from vIPIDevol. The base is never
                // assigned, so the working base becomes 0, and no CST is recorded.
                novoImposto.IdImposto = (short)ImpostoEnum.IPI_DEVOLUCAO_ITENS;
                origImposto.Aliquota = decimal.Parse("0" + impostoDevol.pDevol);
                origImposto.ValorImpostoOrig = decimal.Parse("0" + impostoDevol.IPI.vIPIDevol);

                novoImposto.ValorBaseImposto = origImposto.ValorBaseImpostoOrig ?? 0;
                novoImposto.Aliquota = origImposto.Aliquota ?? 0;
                novoImposto.ValorImposto = origImposto.ValorImpostoOrig ?? 0;
                novoImposto.LnfNotaFiscalItemEntradaImpostoOrig = origImposto;
                lnfNotaFiscalItemEntradaImpostos.Add(novoImposto);
            }

            #endregion impostoDevol
            // The order returned is: ICMS, IPI, II/IOF and ISSQN records in tag order, then PIS,
            // then COFINS, then the returned-goods IPI record.
            return lnfNotaFiscalItemEntradaImpostos;
        }
    }
}

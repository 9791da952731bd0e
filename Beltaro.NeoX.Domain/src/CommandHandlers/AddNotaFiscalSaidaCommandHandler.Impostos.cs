/*
 * Turns the tax groups of one deserialized NF-e line into tax records through one private method
 * of the partial handler. Control runs in a fixed order. First the loop over the line's tax-group
 * objects dispatches each one by exact runtime type into the ICMS, IPI, II and ISSQN branches;
 * then come PIS, COFINS and returned IPI. All of them append to one local list. Numeric text is
 * read with decimal.Parse after a "0" prefix, so absent values become zero, while malformed text
 * throws and ends the call with no list. The only outside state read is the tax catalogue; other
 * ids come from ImpostoEnum members or literal numbers.
 */
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Common;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml;
using Beltaro.NeoX.Entity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public partial class AddNotaFiscalSaidaCommandHandler : ICommandHandler<AddNotaFiscalSaidaCommand, LnfNotaFiscalSaida>
    {
        /// <summary>
        /// Builds the outgoing tax records for one invoice line from its NF-e tax group. Each
        /// record carries the parsed base, rate and amount, and is linked to a DevOrig record that
        /// keeps the values as read from the XML. Records are only built and returned here, in the
        /// order they are added; nothing is saved.
        /// </summary>
        private ICollection<LnfNotaFiscalItemSaidaImposto> CriaNotaFiscalItemSaidaImposto(LnfNotaFiscalItemSaida novoItem, TNFeInfNFeDet item)
        {
            // Tax catalogue loaded once per line. Only the II and IOF branches look entries up in
            // it by CodImpostoXml; every other branch uses a fixed IdImposto.
            List<LcfImposto> itensImposto = _lcfImpostoQuery.All().AsQueryable().ToList();
            // Every record built below goes into this one list, which is returned as is, with no
            // sorting or de-duplication. One line can therefore yield several records with the
            // same IdImposto.
            List<LnfNotaFiscalItemSaidaImposto> lista = new List<LnfNotaFiscalItemSaidaImposto>();
            // Items holds one object per tax group present in the XML (ICMS, IPI, II, ISSQN), so
            // the branch is chosen by runtime type. An object of any other type is skipped without
            // a record.
            foreach (var itemObject in item.imposto.Items)
            {
                // GetType is called on each entry, so a null entry in Items throws
                // NullReferenceException. The comparisons below use ==, which matches only the
                // exact class and never a subclass.
                Type objectType = itemObject.GetType();
                // ICMS: the NF-e schema allows exactly one situation object in Item, and that
                // object decides which records are built.
                if (objectType == typeof(TNFeInfNFeDetImpostoICMS))
                {
                    //INSERE INFORMAÇÕES ICMS CST XX
                    LnfNotaFiscalItemSaidaImposto novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                    // The main ICMS record and its DevOrig are created before the situation is
                    // known. A branch that sets IdImposto makes them count in the final check
                    // after the chain.
                    novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;
                    // IdBeltaro is copied from the line onto every record and every DevOrig built
                    // in this method; it is never read from the XML.
                    novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                    // The extra records below reuse novoItemImposto, so the main record is kept here.
                    LnfNotaFiscalItemSaidaImposto itemImpostoIcms = novoItemImposto;

                    // Main DevOrig for the ICMS situation. Each branch fills it from the XML. It
                    // reaches the list only through the check after the chain, which attaches it
                    // to itemImpostoIcms.
                    LnfNotaFiscalItemSaidaImpostoDevOrig novoItemIPDo = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                    novoItemIPDo.IdBeltaro = novoItem.IdBeltaro;
                    // Scratch pair for the extra records (FCP, substitution, relief). Each extra
                    // record gets its own new instance before use, so no two records share a
                    // DevOrig.
                    LnfNotaFiscalItemSaidaImpostoDevOrig novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                    novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                    TNFeInfNFeDetImpostoICMS itemImpostoICMS = (TNFeInfNFeDetImpostoICMS)itemObject;
                    // Item holds the single situation object, and a null Item throws
                    // NullReferenceException here. Every test below is an else if on the exact
                    // type, so at most one branch runs.
                    Type tipoImpostoItemImpostoICMS = itemImpostoICMS.Item.GetType();

                    // CST 00: full ICMS on the main record, plus an FCP record (IdImposto 9) when
                    // both the FCP rate and the FCP amount are present.
                    if (tipoImpostoItemImpostoICMS == typeof(TNFeInfNFeDetImpostoICMSICMS00))
                    {
                        TNFeInfNFeDetImpostoICMSICMS00 item00 = (TNFeInfNFeDetImpostoICMSICMS00)itemImpostoICMS.Item;
                        // The CST text is taken once and reused for the main DevOrig and for every
                        // extra record built in this branch.
                        string codigoSituacaoTributaria = item00.CST.ToString();

                        // A nonzero IdImposto on the main record is what lets the check after the
                        // chain add it. This branch, like CST 10, 20, 40, 51, 70, 90 and Part,
                        // uses the literal 10 rather than an ImpostoEnum member.
                        novoItemImposto.IdImposto = 10;

                        novoItemIPDo.CodSituacaoTributaria = codigoSituacaoTributaria;
                        // modBC is stored in its text form, on the DevOrig only. It is not copied
                        // onto the main record.
                        novoItemIPDo.CodModalidadeBase = item00.modBC.ToString();
                        // "0" is prefixed so a null or empty field parses as zero instead of
                        // throwing. "0" + "12.50" gives "012.50", which is 12.50. A negative value
                        // such as "-5" becomes "0-5" and throws FormatException.
                        novoItemIPDo.ValorBaseImpostoDevOrig = decimal.Parse("0" + item00.vBC);
                        // pICMS is kept as the percentage as written, not divided by 100. An XML
                        // rate of "18.00" is stored as 18.00.
                        novoItemIPDo.Aliquota = decimal.Parse("0" + item00.pICMS);
                        novoItemIPDo.ValorImpostoDevOrig = decimal.Parse("0" + item00.vICMS);

                        // Both pFCP and vFCP must be non-empty. CST 00 has no vBCFCP, so the ICMS
                        // base vBC is used as the FCP base.
                        if (!string.IsNullOrEmpty(item00.pFCP) && !string.IsNullOrEmpty(item00.vFCP))
                        {
                            // Reassigning novoItemImposto means the main ICMS record built above
                            // is no longer referenced by this variable.
                            novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                            novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                            novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                            novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                            novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                            novoItemImposto.IdImposto = (short)ImpostoEnum.FCP_ICMS;
                            novoItemIPDoFCPTrib.CodSituacaoTributaria = item00.CST.ToString();
                            novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0" + item00.pFCP);
                            novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + item00.vFCP);
                            novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0" + item00.vBC);

                            // Each extra record carries the CST both on itself and on its DevOrig.
                            novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                            // The DevOrig fields were just set from decimal.Parse, which always
                            // returns a value, so the ?? 0 fallbacks change nothing in this block.
                            novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                            novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                            novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                            // Both directions of the one-to-one link are set so the pair is
                            // consistent in the object graph before it is saved.
                            novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                            novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                            // The FCP record enters the list here, ahead of the main ICMS record,
                            // which is appended only after the whole chain.
                            lista.Add(novoItemImposto);
                        }

                    }
                    else if (tipoImpostoItemImpostoICMS == typeof(TNFeInfNFeDetImpostoICMSICMS10))
                    {
                        TNFeInfNFeDetImpostoICMSICMS10 item10 = (TNFeInfNFeDetImpostoICMSICMS10)itemImpostoICMS.Item;
                        string codigoSituacaoTributaria = item10.CST.ToString();

                        // The main record holds the line's own ICMS. The substitution values go to
                        // a separate record built next.
                        novoItemImposto.IdImposto = 10;

                        novoItemIPDo.CodSituacaoTributaria = codigoSituacaoTributaria;
                        novoItemIPDo.CodModalidadeBase = item10.modBC.ToString();
                        novoItemIPDo.ValorBaseImpostoDevOrig = decimal.Parse("0" + item10.vBC);
                        novoItemIPDo.Aliquota = decimal.Parse("0" + item10.pICMS);
                        novoItemIPDo.ValorImpostoDevOrig = decimal.Parse("0" + item10.vICMS);


                        //INSERE NOVO IMPOSTO ICMSST
                        novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                        // In CST 10 the substitution record is built with no presence test. If the
                        // ST fields are absent, they parse to zero, and a record with zero base,
                        // rate and amount is still added.
                        novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                        novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                        novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                        novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                        // 15 is the substitution record. It keeps the ST base mode, reduction
                        // percentage and added-margin percentage alongside base, rate and amount.
                        novoItemImposto.IdImposto = (short)ImpostoEnum.ICMS_ST;
                        novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                        // The ST base mode goes on this record's DevOrig, apart from the main
                        // modBC kept on novoItemIPDo.
                        novoItemIPDoFCPTrib.CodModalidadeBase = item10.modBCST.ToString();
                        novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0" + item10.vBCST);
                        novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0" + item10.pICMSST);
                        novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + item10.vICMSST);
                        // When pRedBCST or pMVAST is empty or null, the "0" prefix stores it as
                        // zero rather than null.
                        novoItemIPDoFCPTrib.PorcReducaoBase = decimal.Parse("0" + item10.pRedBCST);
                        novoItemIPDoFCPTrib.PorcMargemAgregada = decimal.Parse("0" + item10.pMVAST);

                        novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                        novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                        novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                        novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                        novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                        novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                        // The ST record is appended before the FCP and FCP-ST records. With all of
                        // them present, CST 10 gives the list order ST, FCP, FCP-ST, then main.
                        lista.Add(novoItemImposto);

                        // An FCP record needs rate, amount and base all non-empty. If any one is
                        // missing, no FCP record is built.
                        if (!string.IsNullOrEmpty(item10.pFCP) && !string.IsNullOrEmpty(item10.vFCP) && !string.IsNullOrEmpty(item10.vBCFCP))
                        {
                            novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                            novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                            novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                            novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                            novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                            novoItemImposto.IdImposto = (short)ImpostoEnum.FCP_ICMS;
                            novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0" + item10.pFCP);
                            novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + item10.vFCP);
                            novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0" + item10.vBCFCP);

                            novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                            novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                            novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                            novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                            novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                            lista.Add(novoItemImposto);
                        }

                        if (!string.IsNullOrEmpty(item10.pFCPST) && !string.IsNullOrEmpty(item10.vFCPST) && !string.IsNullOrEmpty(item10.vBCFCPST))
                        {
                            novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                            novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                            novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                            novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                            novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                            // 100 is the FCP-ST record, built only when all three FCP-ST fields
                            // are present.
                            novoItemImposto.IdImposto = (short)ImpostoEnum.FCPST_ICMS;
                            novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                            // The rate keeps the XML percentage. The base comes from vBCFCPST, not
                            // from the ST base vBCST.
                            novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0" + item10.pFCPST);
                            novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + item10.vFCPST);
                            novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0" + item10.vBCFCPST);

                            novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                            novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                            novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                            novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                            novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                            lista.Add(novoItemImposto);
                        }
                    }

                    //INSERE INFORMAÇÕES ICMS CST20
                    else if (tipoImpostoItemImpostoICMS == typeof(TNFeInfNFeDetImpostoICMSICMS20))
                    {
                        TNFeInfNFeDetImpostoICMSICMS20 item20 = (TNFeInfNFeDetImpostoICMSICMS20)itemImpostoICMS.Item;
                        string codigoSituacaoTributaria = item20.CST.ToString();

                        // CST 20 builds no substitution record. The main record carries the
                        // reduced-base ICMS, and only FCP and relief records can follow.
                        novoItemImposto.IdImposto = 10;

                        novoItemIPDo.CodSituacaoTributaria = codigoSituacaoTributaria;
                        novoItemIPDo.CodModalidadeBase = item20.modBC.ToString();
                        novoItemIPDo.ValorBaseImpostoDevOrig = decimal.Parse("0" + item20.vBC);
                        novoItemIPDo.Aliquota = decimal.Parse("0" + item20.pICMS);
                        novoItemIPDo.ValorImpostoDevOrig = decimal.Parse("0" + item20.vICMS);
                        // pRedBC is stored as given. The reduced base is read from vBC as sent and
                        // is not recomputed here.
                        novoItemIPDo.PorcReducaoBase = decimal.Parse("0" + item20.pRedBC);

                        // Unlike CST 00, which borrows vBC, the FCP record here takes its base
                        // from vBCFCP and requires it to be present.
                        if (!string.IsNullOrEmpty(item20.pFCP) && !string.IsNullOrEmpty(item20.vFCP) && !string.IsNullOrEmpty(item20.vBCFCP))
                        {
                            novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                            novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                            novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                            novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                            novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                            novoItemImposto.IdImposto = (short)ImpostoEnum.FCP_ICMS;
                            novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0" + item20.pFCP);
                            novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + item20.vFCP);
                            novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0" + item20.vBCFCP);

                            novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                            novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                            novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                            novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                            novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                            lista.Add(novoItemImposto);
                        }

                        // The relief record needs a relief amount. motDesICMS is converted to text
                        // for the emptiness test.
                        if (!string.IsNullOrEmpty(item20.vICMSDeson) && !string.IsNullOrEmpty(item20.motDesICMS.ToString()))
                        {
                            // The relief is a separate entry, so the main ICMS values stay as sent
                            // and the relieved amount sits on its own record.
                            novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                            novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                            novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                            novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                            novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                            // 12 is the relief record. Base, rate and amount are fixed at zero,
                            // and only the relieved amount and reason code are kept, so the relief
                            // adds nothing to the taxed totals.
                            novoItemImposto.IdImposto = (short)ImpostoEnum.ICMS_DESONERADO;
                            novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                            // decimal.Parse("0") yields zero. These three fixed values keep base,
                            // rate and amount at zero on the DevOrig and, through the copies
                            // below, on the record as well.
                            novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0");
                            novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0");
                            novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0");
                            // The relieved amount lives only on the DevOrig; the record itself
                            // receives no field for it in this method.
                            novoItemIPDoFCPTrib.ValorImpostoDesoneradoDevOrig = decimal.Parse("0" + item20.vICMSDeson);
                            // motDesICMS is stored in the same text form that the presence test
                            // above checked.
                            novoItemIPDoFCPTrib.CodMotivoDesoneracaoDevOrig = item20.motDesICMS.ToString();

                            novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                            novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                            novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                            novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                            novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                            lista.Add(novoItemImposto);
                        }
                    }

                    //INSERE INFORMAÇÕES ICMS CST30
                    else if (tipoImpostoItemImpostoICMS == typeof(TNFeInfNFeDetImpostoICMSICMS30))
                    {
                        TNFeInfNFeDetImpostoICMSICMS30 item30 = (TNFeInfNFeDetImpostoICMSICMS30)itemImpostoICMS.Item;
                        string codigoSituacaoTributaria = item30.CST.ToString();

                        // Here the main record itself takes the substitution id, so the check
                        // after the chain adds it carrying the ST values. No separate ST record is
                        // built.
                        novoItemImposto.IdImposto = (short)ImpostoEnum.ICMS_ST;

                        novoItemIPDo.CodSituacaoTributaria = codigoSituacaoTributaria;
                        // The ST fields go on the main DevOrig here, unlike CST 10, 70 and 90,
                        // where they go on a separate record.
                        novoItemIPDo.CodModalidadeBase = item30.modBCST.ToString();
                        // The main DevOrig base, rate and amount hold vBCST, pICMSST and vICMSST,
                        // and the final check copies them onto the main record.
                        novoItemIPDo.ValorBaseImpostoDevOrig = decimal.Parse("0" + item30.vBCST);
                        novoItemIPDo.Aliquota = decimal.Parse("0" + item30.pICMSST);
                        novoItemIPDo.ValorImpostoDevOrig = decimal.Parse("0" + item30.vICMSST);
                        novoItemIPDo.PorcReducaoBase = decimal.Parse("0" + item30.pRedBCST);
                        novoItemIPDo.PorcMargemAgregada = decimal.Parse("0" + item30.pMVAST);

                        // FCP-ST requires all three of pFCPST, vFCPST and vBCFCPST.
                        if (!string.IsNullOrEmpty(item30.pFCPST) && !string.IsNullOrEmpty(item30.vFCPST) && !string.IsNullOrEmpty(item30.vBCFCPST))
                        {
                            // CST 30 has no plain FCP test, only FCP-ST. At most three records
                            // come from this branch, in the order FCP-ST, relief, main.
                            novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                            novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                            novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                            novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                            novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                            novoItemImposto.IdImposto = (short)ImpostoEnum.FCPST_ICMS;
                            novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0" + item30.pFCPST);
                            novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + item30.vFCPST);
                            novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0" + item30.vBCFCPST);

                            novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                            novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                            novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                            novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                            novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                            lista.Add(novoItemImposto);
                        }

                        // Relief follows the same rule as in CST 20: a non-empty vICMSDeson and
                        // non-empty motDesICMS text.
                        if (!string.IsNullOrEmpty(item30.vICMSDeson) && !string.IsNullOrEmpty(item30.motDesICMS.ToString()))
                        {
                            novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                            novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                            novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                            novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                            novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                            novoItemImposto.IdImposto = (short)ImpostoEnum.ICMS_DESONERADO;
                            novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0");
                            novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0");
                            novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0");
                            novoItemIPDoFCPTrib.ValorImpostoDesoneradoDevOrig = decimal.Parse("0" + item30.vICMSDeson);
                            novoItemIPDoFCPTrib.CodMotivoDesoneracaoDevOrig = item30.motDesICMS.ToString();

                            novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                            novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                            novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                            novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                            novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                            lista.Add(novoItemImposto);
                        }
                    }

                    //INSERE INFORMAÇÕES ICMS CST40
                    else if (tipoImpostoItemImpostoICMS == typeof(TNFeInfNFeDetImpostoICMSICMS40))
                    {
                        TNFeInfNFeDetImpostoICMSICMS40 item40 = (TNFeInfNFeDetImpostoICMSICMS40)itemImpostoICMS.Item;
                        string codigoSituacaoTributaria = item40.CST.ToString();

                        // Even here the main record gets id 10 and is always added, with zero base
                        // and rate, because no base or rate field is read in this branch.
                        novoItemImposto.IdImposto = 10;

                        novoItemIPDo.CodSituacaoTributaria = codigoSituacaoTributaria;
                        // This situation has no base mode, so the relief reason code is stored in
                        // CodModalidadeBase.
                        novoItemIPDo.CodModalidadeBase = item40.motDesICMS.ToString();

                        // Only CST "50" can produce a relief record. Item is a choice element, so
                        // ItemElementName says whether it holds vICMSDeson or vICMS.
                        if (item40.CST == "50")
                        {
                            // When CST 50 holds vICMS instead of vICMSDeson, no relief record is
                            // built. The main DevOrig amount also stays null, so the main record
                            // ends with amount zero.
                            if (item40.ItemElementName == ItemChoiceType6.vICMSDeson && !string.IsNullOrEmpty(item40.motDesICMS.ToString()))
                            {
                                novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                                novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                                novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                                novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                                novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                                novoItemImposto.IdImposto = (short)ImpostoEnum.ICMS_DESONERADO;
                                novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                                novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0");
                                novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0");
                                novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0");
                                // The relief condition already requires vICMSDeson, so the zero
                                // fallback does not apply inside this block.
                                novoItemIPDoFCPTrib.ValorImpostoDesoneradoDevOrig = item40.ItemElementName == ItemChoiceType6.vICMSDeson ? decimal.Parse("0" + item40.Item) : decimal.Zero;
                                novoItemIPDoFCPTrib.CodMotivoDesoneracaoDevOrig = string.IsNullOrEmpty(item40.motDesICMS.ToString()) ? null : item40.motDesICMS.ToString();

                                novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                                novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                                novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                                novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                                novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                                novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                                lista.Add(novoItemImposto);
                            }
                        }
                        else
                        {
                            // For CST 40 and 41, Item is taken as the ICMS amount only when the
                            // choice is vICMS. Otherwise the amount is zero.
                            novoItemIPDo.ValorImpostoDevOrig = item40.ItemElementName != ItemChoiceType6.vICMS ? decimal.Zero : decimal.Parse("0" + item40.Item);
                        }
                    }

                    //INSERE INFORMAÇÕES ICMS CST51
                    else if (tipoImpostoItemImpostoICMS == typeof(TNFeInfNFeDetImpostoICMSICMS51))
                    {
                        TNFeInfNFeDetImpostoICMSICMS51 item51 = (TNFeInfNFeDetImpostoICMSICMS51)itemImpostoICMS.Item;
                        string codigoSituacaoTributaria = item51.CST.ToString();

                        // CST 51 keeps pRedBC on the main DevOrig and builds no substitution
                        // record. Only an FCP record can be added.
                        novoItemImposto.IdImposto = 10;

                        novoItemIPDo.CodSituacaoTributaria = codigoSituacaoTributaria;
                        novoItemIPDo.CodModalidadeBase = item51.modBC.ToString();
                        novoItemIPDo.ValorBaseImpostoDevOrig = decimal.Parse("0" + item51.vBC);
                        novoItemIPDo.Aliquota = decimal.Parse("0" + item51.pICMS);
                        novoItemIPDo.ValorImpostoDevOrig = decimal.Parse("0" + item51.vICMS);
                        novoItemIPDo.PorcReducaoBase = decimal.Parse("0" + item51.pRedBC);

                        if (!string.IsNullOrEmpty(item51.pFCP) && !string.IsNullOrEmpty(item51.vFCP) && !string.IsNullOrEmpty(item51.vBCFCP))
                        {
                            novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                            novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                            novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                            novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                            novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                            novoItemImposto.IdImposto = (short)ImpostoEnum.FCP_ICMS;
                            novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0" + item51.pFCP);
                            novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + item51.vFCP);
                            novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0" + item51.vBCFCP);

                            novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                            novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                            novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                            novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                            novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                            lista.Add(novoItemImposto);
                        }
                    }

                    //INSERE INFORMAÇÕES ICMS CST60
                    else if (tipoImpostoItemImpostoICMS == typeof(TNFeInfNFeDetImpostoICMSICMS60))
                    {
                        TNFeInfNFeDetImpostoICMSICMS60 item60 = (TNFeInfNFeDetImpostoICMSICMS60)itemImpostoICMS.Item;
                        string codigoSituacaoTributaria = item60.CST.ToString();

                        // The main record uses the literal 16. Its DevOrig takes the withheld ST
                        // values rather than an own ICMS base and rate.
                        novoItemImposto.IdImposto = 16;

                        novoItemIPDo.CodSituacaoTributaria = codigoSituacaoTributaria;
                        // vBCSTRet, pST and vICMSSTRet become base, rate and amount. No base mode
                        // is read, so CodModalidadeBase stays unset.
                        novoItemIPDo.ValorBaseImpostoDevOrig = decimal.Parse("0" + item60.vBCSTRet);
                        novoItemIPDo.Aliquota = decimal.Parse("0" + item60.pST);
                        novoItemIPDo.ValorImpostoDevOrig = decimal.Parse("0" + item60.vICMSSTRet);

                        // All three of vBCFCPSTRet, pFCPSTRet and vFCPSTRet are required here,
                        // while the CSOSN 500 branch accepts any one of them.
                        if (!string.IsNullOrEmpty(item60.vBCFCPSTRet) && !string.IsNullOrEmpty(item60.pFCPSTRet) && !string.IsNullOrEmpty(item60.vFCPSTRet))
                        {
                            novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                            novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                            novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                            novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                            novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                            // 101 is the withheld FCP-ST record, built only when base, rate and
                            // amount are all present.
                            novoItemImposto.IdImposto = (short)ImpostoEnum.FCP_RETENCAO_ICMS;
                            novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0" + item60.vBCFCPSTRet);
                            novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0" + item60.pFCPSTRet);
                            novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + item60.vFCPSTRet);
                            // pST, the final-consumer rate, is also kept in PorcMargemAgregada on
                            // this record.
                            novoItemIPDoFCPTrib.PorcMargemAgregada = decimal.Parse("0" + item60.pST);

                            novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                            novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                            novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                            novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                            novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                            lista.Add(novoItemImposto);
                        }

                        // The effective-ICMS record (102) needs all four fields: reduction, base,
                        // rate and amount.
                        if (!string.IsNullOrEmpty(item60.pRedBCEfet) && !string.IsNullOrEmpty(item60.vBCEfet) && !string.IsNullOrEmpty(item60.pICMSEfet) && !string.IsNullOrEmpty(item60.vICMSEfet))
                        {
                            novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                            novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                            novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                            novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                            novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                            novoItemImposto.IdImposto = (short)ImpostoEnum.EST_RETENCAO_ICMS;
                            novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0" + item60.vBCEfet);
                            novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0" + item60.pICMSEfet);
                            novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + item60.vICMSEfet);
                            novoItemIPDoFCPTrib.PorcReducaoBase = decimal.Parse("0" + item60.pRedBCEfet);

                            novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                            novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                            novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                            novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                            novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                            lista.Add(novoItemImposto);
                        }

                        // The substitute-ICMS record (103) has only an amount. Base and rate keep
                        // their default values on both the record and its DevOrig.
                        if (!string.IsNullOrEmpty(item60.vICMSSubstituto))
                        {
                            novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                            novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                            novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                            novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                            novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                            novoItemImposto.IdImposto = (short)ImpostoEnum.SUBSTITUTO_ICMS;
                            novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + item60.vICMSSubstituto);

                            novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                            novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                            novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                            // With all three extras present, CST 60 yields four records in this
                            // order: 101, 102, 103, then the main record with id 16.
                            lista.Add(novoItemImposto);
                        }
                    }

                    //INSERE INFORMAÇÕES ICMS CST70
                    else if (tipoImpostoItemImpostoICMS == typeof(TNFeInfNFeDetImpostoICMSICMS70))
                    {
                        TNFeInfNFeDetImpostoICMSICMS70 item70 = (TNFeInfNFeDetImpostoICMSICMS70)itemImpostoICMS.Item;
                        string codigoSituacaoTributaria = item70.CST.ToString();

                        // CST 70 follows CST 10 but with a reduced base, so the main DevOrig also
                        // keeps pRedBC.
                        novoItemImposto.IdImposto = 10;

                        novoItemIPDo.CodSituacaoTributaria = codigoSituacaoTributaria;
                        novoItemIPDo.CodModalidadeBase = item70.modBC.ToString();
                        novoItemIPDo.ValorBaseImpostoDevOrig = decimal.Parse("0" + item70.vBC);
                        novoItemIPDo.Aliquota = decimal.Parse("0" + item70.pICMS);
                        novoItemIPDo.ValorImpostoDevOrig = decimal.Parse("0" + item70.vICMS);
                        novoItemIPDo.PorcReducaoBase = decimal.Parse("0" + item70.pRedBC);

                        // As in CST 10, the ST record is unconditional, so it is added even when
                        // vBCST, pICMSST and vICMSST are absent.
                        novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                        novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                        novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                        novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                        novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                        novoItemImposto.IdImposto = (short)ImpostoEnum.ICMS_ST;
                        novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                        novoItemIPDoFCPTrib.CodModalidadeBase = item70.modBCST.ToString();
                        novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0" + item70.vBCST);
                        novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0" + item70.pICMSST);
                        novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + item70.vICMSST);
                        novoItemIPDoFCPTrib.PorcReducaoBase = decimal.Parse("0" + item70.pRedBCST);
                        novoItemIPDoFCPTrib.PorcMargemAgregada = decimal.Parse("0" + item70.pMVAST);

                        novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                        novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                        novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                        novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                        novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                        novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                        lista.Add(novoItemImposto);

                        if (!string.IsNullOrEmpty(item70.pFCP) && !string.IsNullOrEmpty(item70.vFCP) && !string.IsNullOrEmpty(item70.vBCFCP))
                        {
                            novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                            novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                            novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                            novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                            novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                            novoItemImposto.IdImposto = (short)ImpostoEnum.FCP_ICMS;
                            novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0" + item70.pFCP);
                            novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + item70.vFCP);
                            novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0" + item70.vBCFCP);

                            novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                            novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                            novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                            novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                            novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                            lista.Add(novoItemImposto);
                        }

                        if (!string.IsNullOrEmpty(item70.pFCPST) && !string.IsNullOrEmpty(item70.vFCPST) && !string.IsNullOrEmpty(item70.vBCFCPST))
                        {
                            novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                            novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                            novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                            novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                            novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                            novoItemImposto.IdImposto = (short)ImpostoEnum.FCPST_ICMS;
                            novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0" + item70.pFCPST);
                            novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + item70.vFCPST);
                            novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0" + item70.vBCFCPST);

                            novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                            novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                            novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                            novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                            novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                            lista.Add(novoItemImposto);
                        }

                        // Counting this relief record, CST 70 can yield five records, appended as
                        // ST, FCP, FCP-ST, relief and finally main.
                        if (!string.IsNullOrEmpty(item70.vICMSDeson) && !string.IsNullOrEmpty(item70.motDesICMS.ToString()))
                        {
                            novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                            novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                            novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                            novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                            novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                            novoItemImposto.IdImposto = (short)ImpostoEnum.ICMS_DESONERADO;
                            novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0");
                            novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0");
                            novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0");
                            novoItemIPDoFCPTrib.ValorImpostoDesoneradoDevOrig = decimal.Parse("0" + item70.vICMSDeson);
                            novoItemIPDoFCPTrib.CodMotivoDesoneracaoDevOrig = item70.motDesICMS.ToString();

                            novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                            novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                            novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                            novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                            novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                            lista.Add(novoItemImposto);
                        }
                    }

                    // INSERE INFORMAÇÕES ICMS CST90

                    else if (tipoImpostoItemImpostoICMS == typeof(TNFeInfNFeDetImpostoICMSICMS90))
                    {
                        TNFeInfNFeDetImpostoICMSICMS90 item90 = (TNFeInfNFeDetImpostoICMSICMS90)itemImpostoICMS.Item;
                        string codigoSituacaoTributaria = item90.CST.ToString();

                        novoItemImposto.IdImposto = 10;

                        novoItemIPDo.CodSituacaoTributaria = codigoSituacaoTributaria;
                        novoItemIPDo.CodModalidadeBase = item90.modBC.ToString();
                        novoItemIPDo.ValorBaseImpostoDevOrig = decimal.Parse("0" + item90.vBC);
                        novoItemIPDo.Aliquota = decimal.Parse("0" + item90.pICMS);
                        novoItemIPDo.ValorImpostoDevOrig = decimal.Parse("0" + item90.vICMS);
                        novoItemIPDo.PorcReducaoBase = decimal.Parse("0" + item90.pRedBC);

                        // As in CST 10 and 70, the ST record is built with no presence test.
                        novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                        novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                        novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                        novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                        novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                        novoItemImposto.IdImposto = (short)ImpostoEnum.ICMS_ST;
                        novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                        novoItemIPDoFCPTrib.CodModalidadeBase = item90.modBCST.ToString();
                        novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0" + item90.vBCST);
                        novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0" + item90.pICMSST);
                        novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + item90.vICMSST);
                        novoItemIPDoFCPTrib.PorcReducaoBase = decimal.Parse("0" + item90.pRedBCST);
                        novoItemIPDoFCPTrib.PorcMargemAgregada = decimal.Parse("0" + item90.pMVAST);

                        novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                        novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                        novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                        novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                        novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                        novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                        lista.Add(novoItemImposto);

                        // Plain FCP still needs all three of pFCP, vFCP and vBCFCP, even though
                        // the FCP-ST test below is looser.
                        if (!string.IsNullOrEmpty(item90.pFCP) && !string.IsNullOrEmpty(item90.vFCP) && !string.IsNullOrEmpty(item90.vBCFCP))
                        {
                            novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                            novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                            novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                            novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                            novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                            novoItemImposto.IdImposto = (short)ImpostoEnum.FCP_ICMS;
                            novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0" + item90.pFCP);
                            novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + item90.vFCP);
                            novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0" + item90.vBCFCP);

                            novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                            novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                            novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                            novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                            novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                            lista.Add(novoItemImposto);
                        }

                        // Any one of the three FCP-ST fields is enough here, unlike CST 10, 30 and
                        // 70, which need all three. Fields that are missing parse to zero.
                        if ((!string.IsNullOrEmpty(item90.pFCPST) || !string.IsNullOrEmpty(item90.vFCPST)) || !string.IsNullOrEmpty(item90.vBCFCPST))
                        {
                            novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                            novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                            novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                            novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                            novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                            novoItemImposto.IdImposto = (short)ImpostoEnum.FCPST_ICMS;
                            novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                            // With only vFCPST present, say "3.00", the record gets amount 3.00
                            // and zero base and rate.
                            novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0" + item90.pFCPST);
                            novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + item90.vFCPST);
                            novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0" + item90.vBCFCPST);

                            novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                            novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                            novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                            novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                            novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                            lista.Add(novoItemImposto);
                        }

                        if (!string.IsNullOrEmpty(item90.vICMSDeson) && !string.IsNullOrEmpty(item90.motDesICMS.ToString()))
                        {
                            novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                            novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                            novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                            novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                            novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                            novoItemImposto.IdImposto = (short)ImpostoEnum.ICMS_DESONERADO;
                            novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0");
                            novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0");
                            novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0");
                            novoItemIPDoFCPTrib.ValorImpostoDesoneradoDevOrig = decimal.Parse("0" + item90.vICMSDeson);
                            novoItemIPDoFCPTrib.CodMotivoDesoneracaoDevOrig = item90.motDesICMS.ToString();

                            novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                            novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                            novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                            novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                            novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                            lista.Add(novoItemImposto);
                        }
                    }

                    //INSERE INFORMAÇÕES ICMS CSTPART
                    else if (tipoImpostoItemImpostoICMS == typeof(TNFeInfNFeDetImpostoICMSICMSPart))
                    {
                        TNFeInfNFeDetImpostoICMSICMSPart itemPart = (TNFeInfNFeDetImpostoICMSICMSPart)itemImpostoICMS.Item;
                        string codigoSituacaoTributaria = itemPart.CST.ToString();

                        // Part keeps the own ICMS on the main record and adds an unconditional ST
                        // record. No FCP, FCP-ST or relief record is built for it.
                        novoItemImposto.IdImposto = 10;

                        novoItemIPDo.CodSituacaoTributaria = codigoSituacaoTributaria;
                        novoItemIPDo.CodModalidadeBase = itemPart.modBC.ToString();
                        novoItemIPDo.ValorBaseImpostoDevOrig = decimal.Parse("0" + itemPart.vBC);
                        novoItemIPDo.Aliquota = decimal.Parse("0" + itemPart.pICMS);
                        novoItemIPDo.ValorImpostoDevOrig = decimal.Parse("0" + itemPart.vICMS);
                        novoItemIPDo.PorcReducaoBase = decimal.Parse("0" + itemPart.pRedBC);

                        novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                        novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                        novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                        novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                        novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                        novoItemImposto.IdImposto = (short)ImpostoEnum.ICMS_ST;
                        novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                        novoItemIPDoFCPTrib.CodModalidadeBase = itemPart.modBCST.ToString();
                        novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0" + itemPart.vBCST);
                        novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0" + itemPart.pICMSST);
                        novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + itemPart.vICMSST);
                        novoItemIPDoFCPTrib.PorcReducaoBase = decimal.Parse("0" + itemPart.pRedBCST);
                        novoItemIPDoFCPTrib.PorcMargemAgregada = decimal.Parse("0" + itemPart.pMVAST);

                        novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                        novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                        novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                        novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                        novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                        novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                        // Part therefore yields exactly two records: the ST record here, then the
                        // main record from the check after the chain.
                        lista.Add(novoItemImposto);
                    }

                    //INSERE INFORMAÇÕES ICMS CSTSN101
                    else if (tipoImpostoItemImpostoICMS == typeof(TNFeInfNFeDetImpostoICMSICMSSN101))
                    {
                        TNFeInfNFeDetImpostoICMSICMSSN101 item101 = (TNFeInfNFeDetImpostoICMSICMSSN101)itemImpostoICMS.Item;
                        string codigoSituacaoTributaria = item101.CSOSN.ToString();

                        // The code comes from CSOSN instead of CST but goes into the same
                        // CodSituacaoTributaria field. The main record takes the credit id and is
                        // the only record this branch produces.
                        novoItemImposto.IdImposto = (short)ImpostoEnum.CREDITO_IPTU_ICMS;

                        novoItemIPDo.CodSituacaoTributaria = codigoSituacaoTributaria;
                        // CSOSN 101: the credit rate and credit amount are stored as rate and
                        // amount. There is no base.
                        novoItemIPDo.Aliquota = decimal.Parse("0" + item101.pCredSN);
                        novoItemIPDo.ValorImpostoDevOrig = decimal.Parse("0" + item101.vCredICMSSN);
                    }

                    // INSERE INFORMAÇÕES ICMS CSTSN102
                    else if (tipoImpostoItemImpostoICMS == typeof(TNFeInfNFeDetImpostoICMSICMSSN102))
                    {
                        TNFeInfNFeDetImpostoICMSICMSSN102 item102 = (TNFeInfNFeDetImpostoICMSICMSSN102)itemImpostoICMS.Item;
                        string codigoSituacaoTributaria = item102.CSOSN.ToString();

                        // CSOSN 102 reads nothing but the code, so the main record is added with
                        // zero base, rate and amount, and only the CSOSN on its DevOrig.
                        novoItemImposto.IdImposto = (short)ImpostoEnum.CREDITO_IPTU_ICMS;

                        novoItemIPDo.CodSituacaoTributaria = codigoSituacaoTributaria;
                    }

                    //INSERE INFORMAÇÕES ICMS CSTSN201
                    else if (tipoImpostoItemImpostoICMS == typeof(TNFeInfNFeDetImpostoICMSICMSSN201))
                    {
                        TNFeInfNFeDetImpostoICMSICMSSN201 item201 = (TNFeInfNFeDetImpostoICMSICMSSN201)itemImpostoICMS.Item;
                        string codigoSituacaoTributaria = item201.CSOSN.ToString();

                        // As in CSOSN 101, the main record keeps the credit rate and amount. A
                        // substitution record follows.
                        novoItemImposto.IdImposto = (short)ImpostoEnum.CREDITO_IPTU_ICMS;

                        novoItemIPDo.CodSituacaoTributaria = codigoSituacaoTributaria;
                        novoItemIPDo.Aliquota = decimal.Parse("0" + item201.pCredSN);
                        novoItemIPDo.ValorImpostoDevOrig = decimal.Parse("0" + item201.vCredICMSSN);

                        // The ST record is unconditional here, as in CST 10.
                        novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                        novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                        novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                        novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                        novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                        novoItemImposto.IdImposto = (short)ImpostoEnum.ICMS_ST;
                        novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                        novoItemIPDoFCPTrib.CodModalidadeBase = item201.modBCST.ToString();
                        novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0" + item201.vBCST);
                        novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0" + item201.pICMSST);
                        novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + item201.vICMSST);
                        novoItemIPDoFCPTrib.PorcReducaoBase = decimal.Parse("0" + item201.pRedBCST);
                        novoItemIPDoFCPTrib.PorcMargemAgregada = decimal.Parse("0" + item201.pMVAST);

                        novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                        novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                        novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                        novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                        novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                        novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                        lista.Add(novoItemImposto);

                        if ((!string.IsNullOrEmpty(item201.pFCPST) || !string.IsNullOrEmpty(item201.vFCPST)) || !string.IsNullOrEmpty(item201.vBCFCPST))
                        {
                            novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                            novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                            novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                            novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                            novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                            novoItemImposto.IdImposto = (short)ImpostoEnum.FCPST_ICMS;
                            novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0" + item201.pFCPST);
                            novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + item201.vFCPST);
                            novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0" + item201.vBCFCPST);

                            novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                            novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                            novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                            novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                            novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                            lista.Add(novoItemImposto);
                        }
                    }

                    //INSERE INFORMAÇÕES ICMS CSTSN202
                    else if (tipoImpostoItemImpostoICMS == typeof(TNFeInfNFeDetImpostoICMSICMSSN202))
                    {
                        TNFeInfNFeDetImpostoICMSICMSSN202 item202 = (TNFeInfNFeDetImpostoICMSICMSSN202)itemImpostoICMS.Item;
                        string codigoSituacaoTributaria = item202.CSOSN.ToString();

                        // As in CST 30, the main record takes the substitution id and carries the
                        // ST values, and no separate ST record is built.
                        novoItemImposto.IdImposto = (short)ImpostoEnum.ICMS_ST;

                        novoItemIPDo.CodSituacaoTributaria = codigoSituacaoTributaria;
                        novoItemIPDo.CodModalidadeBase = item202.modBCST.ToString();
                        novoItemIPDo.ValorBaseImpostoDevOrig = decimal.Parse("0" + item202.vBCST);
                        novoItemIPDo.Aliquota = decimal.Parse("0" + item202.pICMSST);
                        novoItemIPDo.ValorImpostoDevOrig = decimal.Parse("0" + item202.vICMSST);
                        novoItemIPDo.PorcReducaoBase = decimal.Parse("0" + item202.pRedBCST);
                        novoItemIPDo.PorcMargemAgregada = decimal.Parse("0" + item202.pMVAST);


                        if ((!string.IsNullOrEmpty(item202.pFCPST) || !string.IsNullOrEmpty(item202.vFCPST)) || !string.IsNullOrEmpty(item202.vBCFCPST))
                        {
                            novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                            novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                            novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                            novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                            novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                            novoItemImposto.IdImposto = (short)ImpostoEnum.FCPST_ICMS;
                            novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0" + item202.pFCPST);
                            novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + item202.vFCPST);
                            novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0" + item202.vBCFCPST);

                            novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                            novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                            novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                            novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                            novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                            lista.Add(novoItemImposto);
                        }
                    }

                    // INSERE INFORMAÇÕES ICMS CSTSN500

                    else if (tipoImpostoItemImpostoICMS == typeof(TNFeInfNFeDetImpostoICMSICMSSN500))
                    {
                        TNFeInfNFeDetImpostoICMSICMSSN500 item500 = (TNFeInfNFeDetImpostoICMSICMSSN500)itemImpostoICMS.Item;
                        string codigoSituacaoTributaria = item500.CSOSN.ToString();

                        // CSOSN 500 follows CST 60, with the literal 16 and the withheld ST values
                        // on the main record.
                        novoItemImposto.IdImposto = 16;

                        novoItemIPDo.CodSituacaoTributaria = codigoSituacaoTributaria;
                        novoItemIPDo.ValorBaseImpostoDevOrig = decimal.Parse("0" + item500.vBCSTRet);
                        novoItemIPDo.Aliquota = decimal.Parse("0" + item500.pST);
                        novoItemIPDo.ValorImpostoDevOrig = decimal.Parse("0" + item500.vICMSSTRet);

                        if ((!string.IsNullOrEmpty(item500.pFCPSTRet) || !string.IsNullOrEmpty(item500.vFCPSTRet)) || !string.IsNullOrEmpty(item500.vBCFCPSTRet))
                        {
                            novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                            novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                            novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                            novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                            novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                            novoItemImposto.IdImposto = (short)ImpostoEnum.FCP_RETENCAO_ICMS;
                            novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                            // Rate, amount and base come from pFCPSTRet, vFCPSTRet and
                            // vBCFCPSTRet. Unlike CST 60, pST is not copied into
                            // PorcMargemAgregada here.
                            novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0" + item500.pFCPSTRet);
                            novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + item500.vFCPSTRet);
                            novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0" + item500.vBCFCPSTRet);

                            novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                            novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                            novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                            novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                            novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                            lista.Add(novoItemImposto);
                        }

                        // One of the four effective-ICMS fields is enough. The ones that are
                        // missing are stored as zero.
                        if ((!string.IsNullOrEmpty(item500.pRedBCEfet) || !string.IsNullOrEmpty(item500.vBCEfet)) || !string.IsNullOrEmpty(item500.pICMSEfet) || !string.IsNullOrEmpty(item500.vICMSEfet))
                        {
                            novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                            novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                            novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                            novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                            novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                            novoItemImposto.IdImposto = (short)ImpostoEnum.EST_RETENCAO_ICMS;
                            novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0" + item500.pICMSEfet);
                            novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + item500.vICMSEfet);
                            novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0" + item500.vBCEfet);
                            novoItemIPDoFCPTrib.PorcReducaoBase = decimal.Parse("0" + item500.pRedBCEfet);

                            novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                            novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                            novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                            novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                            novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                            lista.Add(novoItemImposto);
                        }

                        if (!string.IsNullOrEmpty(item500.vICMSSubstituto))
                        {
                            novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                            novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                            novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                            novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                            novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                            novoItemImposto.IdImposto = (short)ImpostoEnum.SUBSTITUTO_ICMS;
                            novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + item500.vICMSSubstituto);

                            novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                            novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                            novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                            lista.Add(novoItemImposto);
                        }
                    }

                    //INSERE INFORMAÇÕES ICMS CSTSN900
                    else if (tipoImpostoItemImpostoICMS == typeof(TNFeInfNFeDetImpostoICMSICMSSN900))
                    {
                        TNFeInfNFeDetImpostoICMSICMSSN900 item900 = (TNFeInfNFeDetImpostoICMSICMSSN900)itemImpostoICMS.Item;
                        string codigoSituacaoTributaria = item900.CSOSN.ToString();

                        // The main record takes the credit id but is filled with the own ICMS
                        // values (base, rate, amount and reduction) rather than the credit values.
                        novoItemImposto.IdImposto = (short)ImpostoEnum.CREDITO_IPTU_ICMS;

                        novoItemIPDo.CodSituacaoTributaria = codigoSituacaoTributaria;
                        novoItemIPDo.CodModalidadeBase = item900.modBC.ToString();
                        novoItemIPDo.ValorBaseImpostoDevOrig = decimal.Parse("0" + item900.vBC);
                        novoItemIPDo.Aliquota = decimal.Parse("0" + item900.pICMS);
                        novoItemIPDo.ValorImpostoDevOrig = decimal.Parse("0" + item900.vICMS);
                        novoItemIPDo.PorcReducaoBase = decimal.Parse("0" + item900.pRedBC);

                        // The ST record is unconditional here too.
                        novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                        novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                        novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                        novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                        novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                        novoItemImposto.IdImposto = (short)ImpostoEnum.ICMS_ST;
                        novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                        novoItemIPDoFCPTrib.CodModalidadeBase = item900.modBCST.ToString();
                        novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0" + item900.vBCST);
                        novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0" + item900.pICMSST);
                        novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + item900.vICMSST);
                        novoItemIPDoFCPTrib.PorcReducaoBase = decimal.Parse("0" + item900.pRedBCST);
                        novoItemIPDoFCPTrib.PorcMargemAgregada = decimal.Parse("0" + item900.pMVAST);

                        novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                        // decimal.Zero and 0 give the same fallback. The ST values were all just
                        // parsed, so no fallback applies.
                        novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? decimal.Zero;
                        novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? decimal.Zero;
                        novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? decimal.Zero;

                        novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                        novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                        lista.Add(novoItemImposto);

                        novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                        novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                        novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                        novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                        novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                        // A second record with IdImposto 91 holds only the credit rate and amount,
                        // so this item yields two records with the same tax id.
                        novoItemImposto.IdImposto = (short)ImpostoEnum.CREDITO_IPTU_ICMS;
                        novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                        novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0" + item900.pCredSN);
                        novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + item900.vCredICMSSN);

                        novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                        // This DevOrig never receives a base, so ValorBaseImpostoDevOrig is null
                        // and the record's base falls back to zero here.
                        novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? decimal.Zero;
                        novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? decimal.Zero;
                        novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? decimal.Zero;

                        novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                        novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                        lista.Add(novoItemImposto);

                        // With FCP-ST present, CSOSN 900 yields four records in the order ST,
                        // credit, FCP-ST, main, and two of them share the credit id.
                        if (!string.IsNullOrEmpty(item900.pFCPST) || !string.IsNullOrEmpty(item900.vFCPST) || !string.IsNullOrEmpty(item900.vBCFCPST))
                        {
                            novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                            novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                            novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                            novoItemIPDoFCPTrib = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                            novoItemIPDoFCPTrib.IdBeltaro = novoItem.IdBeltaro;

                            novoItemImposto.IdImposto = (short)ImpostoEnum.FCPST_ICMS;
                            novoItemIPDoFCPTrib.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemIPDoFCPTrib.Aliquota = decimal.Parse("0" + item900.pFCPST);
                            novoItemIPDoFCPTrib.ValorImpostoDevOrig = decimal.Parse("0" + item900.vFCPST);
                            novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig = decimal.Parse("0" + item900.vBCFCPST);

                            novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                            novoItemImposto.ValorBaseImposto = novoItemIPDoFCPTrib.ValorBaseImpostoDevOrig ?? 0;
                            novoItemImposto.Aliquota = novoItemIPDoFCPTrib.Aliquota ?? 0;
                            novoItemImposto.ValorImposto = novoItemIPDoFCPTrib.ValorImpostoDevOrig ?? 0;

                            novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDoFCPTrib;
                            novoItemIPDoFCPTrib.IdNotaFiscalItemSaidaImpostoNavigation = novoItemImposto;

                            lista.Add(novoItemImposto);
                        }
                    }

                    // Runs on the main ICMS record built before the branch. If no ICMS type
                    // matched, IdImposto stays 0 and nothing is added.
                    if (itemImpostoIcms.IdImposto > 0)
                    {
                        // Fields the branch left unset on novoItemIPDo are null here and become
                        // zero. CodSituacaoTributaria is not copied, so the main record holds its
                        // CST only through its DevOrig.
                        itemImpostoIcms.ValorBaseImposto = novoItemIPDo.ValorBaseImpostoDevOrig ?? decimal.Zero;
                        itemImpostoIcms.Aliquota = novoItemIPDo.Aliquota ?? decimal.Zero;
                        itemImpostoIcms.ValorImposto = novoItemIPDo.ValorImpostoDevOrig ?? decimal.Zero;
                        // Only the forward link is set here. The reverse navigation on the DevOrig
                        // record is left unset for this pair.
                        itemImpostoIcms.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDo;
                        lista.Add(itemImpostoIcms);
                    }

                }

                //IMPOSTO: IPI
                else if (objectType == typeof(TIpi))
                {
                    var itemIpi = (TIpi)itemObject;
                    LnfNotaFiscalItemSaidaImposto novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                    novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                    novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                    LnfNotaFiscalItemSaidaImpostoDevOrig novoItemIPDo = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                    novoItemIPDo.IdBeltaro = novoItem.IdBeltaro;
                    // Only the taxed and non-taxed variants are handled. Any other Item type
                    // leaves IdImposto at 0, and the check below then adds nothing for IPI. A null
                    // Item throws here.
                    Type itemIpiType = itemIpi.Item.GetType();
                    if (itemIpiType == typeof(TIpiIPITrib))
                    {
                        TIpiIPITrib itemIpiTrib = (TIpiIPITrib)itemIpi.Item;

                        //INSERE APENAS INFORMAÇÕES SOMENTE SE CASO O IMPORTO FOR TRIBUTADO
                        novoItemImposto.IdImposto = (short)ImpostoEnum.IPI_TAXADO;

                        novoItemIPDo.CodSituacaoTributaria = itemIpiTrib.CST.ToString();
                        // IPI has no base mode, so the field is set explicitly to null.
                        novoItemIPDo.CodModalidadeBase = null;
                        // The IPI amount is read directly; it is not derived from base and rate.
                        novoItemIPDo.ValorImpostoDevOrig = decimal.Parse("0" + itemIpiTrib.vIPI);

                        // The taxed variant holds either a base and a rate, or another choice.
                        // ItemsElementName[i] names Items[i], so the arrays are read in parallel
                        // by index. Choices other than pIPI and vBC are skipped, which leaves the
                        // base or the rate null, and those become zero on the record.
                        for (var i = 0; i < itemIpiTrib.Items.Length; i++)
                        {
                            // If ItemsElementName has fewer entries than Items, this index throws
                            // IndexOutOfRangeException.
                            ItemsChoiceType itemElm = itemIpiTrib.ItemsElementName[i];
                            switch (itemElm)
                            {
                                case ItemsChoiceType.pIPI:
                                    // Items[i] is joined to "0" as text, so a null entry reads as
                                    // "0" and stores zero.
                                    novoItemIPDo.Aliquota = decimal.Parse("0" + itemIpiTrib.Items[i]);
                                    break;
                                case ItemsChoiceType.vBC:
                                    novoItemIPDo.ValorBaseImpostoDevOrig = decimal.Parse("0" + itemIpiTrib.Items[i]);
                                    break;
                            }
                        }
                    }
                    else if (itemIpiType == typeof(TIpiIPINT))
                    {
                        // The non-taxed variant carries only the CST, so the record has zero base,
                        // rate and amount.
                        TIpiIPINT itemIpiNT = (TIpiIPINT)itemIpi.Item;

                        // The non-taxed variant uses the same id as the taxed one, so the two
                        // differ only by the CST on the DevOrig.
                        novoItemImposto.IdImposto = (short)ImpostoEnum.IPI_TAXADO;

                        novoItemIPDo.CodSituacaoTributaria = itemIpiNT.CST.ToString();
                    }

                    // As with ICMS, the record copies base, rate and amount from the DevOrig with
                    // null as zero, and the CST is not set on the record itself.
                    if (novoItemImposto.IdImposto > 0)
                    {
                        novoItemImposto.ValorBaseImposto = novoItemIPDo.ValorBaseImpostoDevOrig ?? 0;
                        novoItemImposto.Aliquota = novoItemIPDo.Aliquota ?? 0;
                        novoItemImposto.ValorImposto = novoItemIPDo.ValorImpostoDevOrig ?? 0;
                        novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDo;
                        lista.Add(novoItemImposto);
                    }
                }
                else if (objectType == typeof(TNFeInfNFeDetImpostoII))
                {
                    var itemII = (TNFeInfNFeDetImpostoII)itemObject;
                    LnfNotaFiscalItemSaidaImposto novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                    novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                    novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                    LnfNotaFiscalItemSaidaImpostoDevOrig novoItemIPDo = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                    novoItemIPDo.IdBeltaro = novoItem.IdBeltaro;
                    // The id comes from the catalogue by CodImpostoXml rather than from
                    // ImpostoEnum. If several entries share the code, FirstOrDefault takes the
                    // first one in query order.
                    var impostoIIItensImposto = itensImposto.FirstOrDefault(w => w.CodImpostoXml == "II");
                    // The throw leaves the method, so no list is returned for this line, not even
                    // the records already built.
                    if (impostoIIItensImposto == null) throw new AppException("Imposto CodImpostoXml = 'II' não encontrado!");
                    novoItemImposto.IdImposto = impostoIIItensImposto.IdImposto;
                    // Decimal.Parse is the same method as decimal.Parse, and the "0" prefix again
                    // turns an empty vBC into zero.
                    novoItemIPDo.ValorBaseImpostoDevOrig = Decimal.Parse("0" + itemII.vBC);
                    novoItemIPDo.ValorImpostoDevOrig = Decimal.Parse("0" + itemII.vII);
                    // The rate is derived as base over item value, times 100. A base of 200 on an
                    // item of 1000 gives 20. A zero ValorItem throws DivideByZeroException, and a
                    // null ValorItem throws InvalidOperationException.
                    novoItemIPDo.Aliquota = (novoItemIPDo.ValorBaseImpostoDevOrig.Value / novoItem.ValorItem.Value) * 100;
                    // No CST is set for II, either on the record or on its DevOrig.
                    novoItemImposto.ValorBaseImposto = novoItemIPDo.ValorBaseImpostoDevOrig ?? 0;
                    novoItemImposto.Aliquota = novoItemIPDo.Aliquota ?? 0;
                    novoItemImposto.ValorImposto = novoItemIPDo.ValorImpostoDevOrig ?? 0;
                    novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDo;
                    lista.Add(novoItemImposto);

                    // IOF is carried inside the II group and becomes a separate record, looked up
                    // by CodImpostoXml "IOF".
                    if (!string.IsNullOrEmpty(itemII.vIOF))
                    {
                        novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                        novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                        novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                        novoItemIPDo = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                        novoItemIPDo.IdBeltaro = novoItem.IdBeltaro;
                        var impostoIOFItensImposto = itensImposto.FirstOrDefault(w => w.CodImpostoXml == "IOF");
                        novoItemImposto.IdImposto = impostoIOFItensImposto.IdImposto;
                        // IOF reuses the II base, and its rate is derived the same way: base over
                        // item value, times 100.
                        novoItemIPDo.ValorBaseImpostoDevOrig = Decimal.Parse("0" + itemII.vBC);
                        // The amount is vIOF, while the base and the derived rate match the II
                        // record's. With vBC 200 and an item value of 1000, both records carry
                        // base 200 and rate 20.
                        novoItemIPDo.ValorImpostoDevOrig = Decimal.Parse("0" + itemII.vIOF);
                        novoItemIPDo.Aliquota = (novoItemIPDo.ValorBaseImpostoDevOrig.Value / novoItem.ValorItem.Value) * 100;
                        novoItemImposto.ValorBaseImposto = novoItemIPDo.ValorBaseImpostoDevOrig ?? 0;
                        novoItemImposto.Aliquota = novoItemIPDo.Aliquota ?? 0;
                        novoItemImposto.ValorImposto = novoItemIPDo.ValorImpostoDevOrig ?? 0;
                        novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDo;
                        lista.Add(novoItemImposto);
                    }

                }

                //IMPOSTO: ISSQN
                else if (objectType == typeof(TNFeInfNFeDetImpostoISSQN))
                {
                    LnfNotaFiscalItemSaidaImposto novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                    novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                    novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;

                    LnfNotaFiscalItemSaidaImpostoDevOrig novoItemIPDo = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                    novoItemIPDo.IdBeltaro = novoItem.IdBeltaro;

                    TNFeInfNFeDetImpostoISSQN itemIssqn = (TNFeInfNFeDetImpostoISSQN)itemObject;

                    string codigoSituacaoTributaria = "";
                    // IndexOf returns -1 when indISS is absent. The code then stays an empty
                    // string, and the record is still built.
                    int indexCST = Array.IndexOf(itemIssqn.ItemsElementName, ItemsChoiceType1.indISS);
                    if (indexCST >= 0)
                    {
                        // The entry at the matching index is stored through ToString, so the code
                        // is the text form of the indISS value.
                        codigoSituacaoTributaria = itemIssqn.Items[indexCST].ToString();
                    }

                    // Each ISSQN group gives exactly one record, with no test on its values.
                    novoItemImposto.IdImposto = (short)ImpostoEnum.ISSQN;

                    novoItemIPDo.CodSituacaoTributaria = codigoSituacaoTributaria;
                    novoItemIPDo.ValorBaseImpostoDevOrig = decimal.Parse("0" + itemIssqn.vBC);
                    // vAliq is the rate as written, stored without scaling.
                    novoItemIPDo.Aliquota = decimal.Parse("0" + itemIssqn.vAliq);
                    novoItemIPDo.ValorImpostoDevOrig = decimal.Parse("0" + itemIssqn.vISSQN);

                    // Unlike the main ICMS record, the ISSQN record also carries the code on
                    // itself.
                    novoItemImposto.CodSituacaoTributaria = codigoSituacaoTributaria;
                    novoItemImposto.ValorBaseImposto = novoItemIPDo.ValorBaseImpostoDevOrig ?? 0;
                    novoItemImposto.Aliquota = novoItemIPDo.Aliquota ?? 0;
                    novoItemImposto.ValorImposto = novoItemIPDo.ValorImpostoDevOrig ?? 0;
                    novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDo;
                    lista.Add(novoItemImposto);
                }
            }

            //IMPOSTO: PIS

            var itemPis = item.imposto.PIS;

            // When no PIS group is present, no PIS record is built.
            if (itemPis != null)
            {
                // PIS is read from its own property rather than from Items, so its record always
                // follows every record built from Items.
                LnfNotaFiscalItemSaidaImposto novoItemImpostoPis = new LnfNotaFiscalItemSaidaImposto();
                novoItemImpostoPis.IdBeltaro = novoItem.IdBeltaro;
                novoItemImpostoPis.IdNotaFiscalItemSaidaNavigation = novoItem;

                LnfNotaFiscalItemSaidaImpostoDevOrig novoItemImpostoPisDevOrig = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                novoItemImpostoPisDevOrig.IdBeltaro = novoItem.IdBeltaro;

                // A null PIS.Item throws here. An Item of any type not tested below leaves
                // IdImposto at 0, and no PIS record is added.
                Type itemPisType = itemPis.Item.GetType();
                // Every PIS variant uses IdImposto 50. Only the values that the variant carries
                // are filled in, and the others stay zero.
                if (itemPisType == typeof(TNFeInfNFeDetImpostoPISPISAliq))
                {
                    TNFeInfNFeDetImpostoPISPISAliq itemPISPISAliq = (TNFeInfNFeDetImpostoPISPISAliq)itemPis.Item;

                    novoItemImpostoPis.IdImposto = (short)ImpostoEnum.PIS_OPER_TRIBU;
                    novoItemImpostoPisDevOrig.CodSituacaoTributaria = itemPISPISAliq.CST.ToString();
                    novoItemImpostoPisDevOrig.CodModalidadeBase = null;
                    novoItemImpostoPisDevOrig.ValorBaseImpostoDevOrig = decimal.Parse("0" + itemPISPISAliq.vBC);
                    // pPIS stays a percentage as written, so "1.65" is stored as 1.65.
                    novoItemImpostoPisDevOrig.Aliquota = decimal.Parse("0" + itemPISPISAliq.pPIS);
                    novoItemImpostoPisDevOrig.ValorImpostoDevOrig = decimal.Parse("0" + itemPISPISAliq.vPIS);

                }
                else if (itemPisType == typeof(TNFeInfNFeDetImpostoPISPISOutr))
                {
                    TNFeInfNFeDetImpostoPISPISOutr itemPISPISOutr = (TNFeInfNFeDetImpostoPISPISOutr)itemPis.Item;

                    novoItemImpostoPis.IdImposto = (short)ImpostoEnum.PIS_OPER_TRIBU;
                    // The CST is left-padded to two digits, so "1" becomes "01". The other PIS
                    // variants store the CST unpadded.
                    novoItemImpostoPisDevOrig.CodSituacaoTributaria = itemPISPISOutr.CST.ToString().PadLeft(2, '0');
                    // The amount is read directly, whichever base or rate choice follows.
                    novoItemImpostoPisDevOrig.ValorImpostoDevOrig = decimal.Parse("0" + itemPISPISOutr.vPIS);
                    // ItemsElementName names each entry in Items. Only the rate and base choices
                    // are read, and any other choice leaves both unset, so they become zero.
                    for (var i = 0; i < itemPISPISOutr.Items.Length; i++)
                    {
                        // Reading ItemsElementName[i] requires it to be at least as long as Items,
                        // or the index throws.
                        ItemsChoiceType2 itemElm = itemPISPISOutr.ItemsElementName[i];
                        switch (itemElm)
                        {
                            case ItemsChoiceType2.pPIS:
                                novoItemImpostoPisDevOrig.Aliquota = decimal.Parse("0" + itemPISPISOutr.Items[i]);
                                break;
                            case ItemsChoiceType2.vBC:
                                novoItemImpostoPisDevOrig.ValorBaseImpostoDevOrig = decimal.Parse("0" + itemPISPISOutr.Items[i]);
                                break;
                        }
                    }
                }
                else if (itemPisType == typeof(TNFeInfNFeDetImpostoPISPISNT))
                {
                    TNFeInfNFeDetImpostoPISPISNT itemPISPISNT = (TNFeInfNFeDetImpostoPISPISNT)itemPis.Item;

                    novoItemImpostoPis.IdImposto = (short)ImpostoEnum.PIS_OPER_TRIBU;
                    // Only the CST is kept, so the record has zero base, rate and amount.
                    novoItemImpostoPisDevOrig.CodSituacaoTributaria = itemPISPISNT.CST.ToString();
                }
                else if (itemPisType == typeof(TNFeInfNFeDetImpostoPISPISQtde))
                {
                    // A quantity-based PIS has no percentage base, so only the amount is kept.
                    TNFeInfNFeDetImpostoPISPISQtde itemPISPISQtde = (TNFeInfNFeDetImpostoPISPISQtde)itemPis.Item;

                    novoItemImpostoPis.IdImposto = (short)ImpostoEnum.PIS_OPER_TRIBU;
                    novoItemImpostoPisDevOrig.CodSituacaoTributaria = itemPISPISQtde.CST.ToString();
                    novoItemImpostoPisDevOrig.CodModalidadeBase = null;
                    novoItemImpostoPisDevOrig.ValorImpostoDevOrig = decimal.Parse("0" + itemPISPISQtde.vPIS);
                }

                // The record takes its values from the DevOrig with null as zero and, like the IPI
                // record, gets no CST on itself.
                if (novoItemImpostoPis.IdImposto > 0)
                {
                    novoItemImpostoPis.ValorBaseImposto = novoItemImpostoPisDevOrig.ValorBaseImpostoDevOrig ?? 0;
                    novoItemImpostoPis.Aliquota = novoItemImpostoPisDevOrig.Aliquota ?? 0;
                    novoItemImpostoPis.ValorImposto = novoItemImpostoPisDevOrig.ValorImpostoDevOrig ?? 0;
                    novoItemImpostoPis.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemImpostoPisDevOrig;
                    lista.Add(novoItemImpostoPis);
                }
            }


            //IMPOSTO: COFINS

            var itemCofins = item.imposto.COFINS;

            // COFINS follows the same rules as PIS, with IdImposto 60.
            if (itemCofins != null)
            {
                LnfNotaFiscalItemSaidaImposto novoItemImpostoCofins = new LnfNotaFiscalItemSaidaImposto();
                novoItemImpostoCofins.IdBeltaro = novoItem.IdBeltaro;
                novoItemImpostoCofins.IdNotaFiscalItemSaidaNavigation = novoItem;
                // This DevOrig plays the same part for COFINS as the PIS DevOrig above. As with
                // PIS, a null Item throws below, and an untested type adds nothing.
                LnfNotaFiscalItemSaidaImpostoDevOrig novoItemImpostoCofinsDevol = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                novoItemImpostoCofinsDevol.IdBeltaro = novoItem.IdBeltaro;
                Type itemCofinsType = itemCofins.Item.GetType();

                if (itemCofinsType == typeof(TNFeInfNFeDetImpostoCOFINSCOFINSAliq))
                {
                    TNFeInfNFeDetImpostoCOFINSCOFINSAliq itemCofinsAliq = (TNFeInfNFeDetImpostoCOFINSCOFINSAliq)itemCofins.Item;
                    novoItemImpostoCofins.IdImposto = (short)ImpostoEnum.COFINS_OP_TRIB;
                    novoItemImpostoCofinsDevol.CodSituacaoTributaria = itemCofinsAliq.CST.ToString();
                    novoItemImpostoCofinsDevol.CodModalidadeBase = null;
                    // vBC is parsed without the "0" prefix, unlike the other fields.
                    novoItemImpostoCofinsDevol.ValorBaseImpostoDevOrig = decimal.Parse(itemCofinsAliq.vBC);
                    novoItemImpostoCofinsDevol.Aliquota = decimal.Parse("0" + itemCofinsAliq.pCOFINS);
                    novoItemImpostoCofinsDevol.ValorImpostoDevOrig = decimal.Parse("0" + itemCofinsAliq.vCOFINS);
                }
                else if (itemCofinsType == typeof(TNFeInfNFeDetImpostoCOFINSCOFINSNT))
                {
                    TNFeInfNFeDetImpostoCOFINSCOFINSNT itemCofinsNT = (TNFeInfNFeDetImpostoCOFINSCOFINSNT)itemCofins.Item;
                    novoItemImpostoCofins.IdImposto = (short)ImpostoEnum.COFINS_OP_TRIB;
                    novoItemImpostoCofinsDevol.CodSituacaoTributaria = itemCofinsNT.CST.ToString();
                }
                else if (itemCofinsType == typeof(TNFeInfNFeDetImpostoCOFINSCOFINSOutr))
                {
                    TNFeInfNFeDetImpostoCOFINSCOFINSOutr itemCofinsOutr = (TNFeInfNFeDetImpostoCOFINSCOFINSOutr)itemCofins.Item;
                    novoItemImpostoCofins.IdImposto = (short)ImpostoEnum.COFINS_OP_TRIB;
                    // The CST is stored unpadded here, unlike in the PIS Outr variant.
                    novoItemImpostoCofinsDevol.CodSituacaoTributaria = itemCofinsOutr.CST.ToString();
                    novoItemImpostoCofinsDevol.ValorImpostoDevOrig = decimal.Parse("0" + itemCofinsOutr.vCOFINS);
                    // As with PIS, the choice array names each entry. Only pCOFINS and vBC are
                    // read.
                    for (var i = 0; i < itemCofinsOutr.Items.Length; i++)
                    {
                        ItemsChoiceType4 itemElm = itemCofinsOutr.ItemsElementName[i];
                        switch (itemElm)
                        {
                            case ItemsChoiceType4.pCOFINS:
                                novoItemImpostoCofinsDevol.Aliquota = decimal.Parse("0" + itemCofinsOutr.Items[i]);
                                break;
                            case ItemsChoiceType4.vBC:
                                novoItemImpostoCofinsDevol.ValorBaseImpostoDevOrig = decimal.Parse("0" + itemCofinsOutr.Items[i]);
                                break;
                        }
                    }
                }
                else if (itemCofinsType == typeof(TNFeInfNFeDetImpostoCOFINSCOFINSQtde))
                {
                    TNFeInfNFeDetImpostoCOFINSCOFINSQtde itemCofinsQtde = (TNFeInfNFeDetImpostoCOFINSCOFINSQtde)itemCofins.Item;
                    novoItemImpostoCofins.IdImposto = (short)ImpostoEnum.COFINS_OP_TRIB;
                    novoItemImpostoCofinsDevol.CodSituacaoTributaria = itemCofinsQtde.CST.ToString();
                    novoItemImpostoCofinsDevol.CodModalidadeBase = null;
                    novoItemImpostoCofinsDevol.ValorImpostoDevOrig = decimal.Parse("0" + itemCofinsQtde.vCOFINS);
                }

                if (novoItemImpostoCofins.IdImposto > 0)
                {
                    novoItemImpostoCofins.ValorBaseImposto = novoItemImpostoCofinsDevol.ValorBaseImpostoDevOrig ?? 0;
                    novoItemImpostoCofins.Aliquota = novoItemImpostoCofinsDevol.Aliquota ?? 0;
                    novoItemImpostoCofins.ValorImposto = novoItemImpostoCofinsDevol.ValorImpostoDevOrig ?? 0;
                    novoItemImpostoCofins.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemImpostoCofinsDevol;
                    lista.Add(novoItemImpostoCofins);
                }
            }

            // IMPOSTO: DEVOLUÇAO

            var itemDevol = item.impostoDevol;
            // A returned-IPI record needs both the impostoDevol group and its IPI part; pDevol
            // without IPI builds nothing.
            if ((itemDevol != null) && (itemDevol.IPI != null))
            {
                LnfNotaFiscalItemSaidaImposto novoItemImposto = new LnfNotaFiscalItemSaidaImposto();
                novoItemImposto.IdBeltaro = novoItem.IdBeltaro;
                novoItemImposto.IdNotaFiscalItemSaidaNavigation = novoItem;
                LnfNotaFiscalItemSaidaImpostoDevOrig novoItemIPDo = new LnfNotaFiscalItemSaidaImpostoDevOrig();
                novoItemIPDo.IdBeltaro = novoItem.IdBeltaro;
                // 21 is the returned-IPI record. pDevol, the returned percentage, is stored as the
                // rate, with no base, so the base is zero.
                novoItemImposto.IdImposto = (short)ImpostoEnum.IPI_DEVOLUCAO_ITENS;
                novoItemIPDo.Aliquota = decimal.Parse("0" + itemDevol.pDevol);
                // The amount comes from IPI.vIPIDevol. A null IPI is already excluded by the test
                // above.
                novoItemIPDo.ValorImpostoDevOrig = decimal.Parse("0" + itemDevol.IPI.vIPIDevol);

                novoItemImposto.ValorBaseImposto = novoItemIPDo.ValorBaseImpostoDevOrig ?? 0;
                novoItemImposto.Aliquota = novoItemIPDo.Aliquota ?? 0;
                novoItemImposto.ValorImposto = novoItemIPDo.ValorImpostoDevOrig ?? 0;
                novoItemImposto.LnfNotaFiscalItemSaidaImpostoDevOrig = novoItemIPDo;
                lista.Add(novoItemImposto);
            }

            // The list order follows the XML: ICMS and IPI, II and ISSQN records in the order of
            // Items, then PIS, COFINS and returned IPI. Within an ICMS branch, the extra records
            // come before the main record, which is added at the end.
            return lista;
        }
    }
}

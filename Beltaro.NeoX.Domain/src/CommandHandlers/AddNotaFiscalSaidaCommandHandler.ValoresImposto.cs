/*
 * Reads tax data from one parsed electronic invoice line item (the NFe XML model) and from the
 * outgoing invoice entity, as helper members of the outgoing-invoice command handler. ObterOrigem
 * pulls the orig code out of whichever ICMS variant the item carries. Two summing methods walk the
 * same tax groups to produce two different totals: a broad one that includes own ICMS, ISSQN,
 * returned IPI, PIS and COFINS, and a narrower one holding only ICMS-ST, FCP-ST, II and IPI.
 * IdOperacaoFinalidade turns the invoice purpose and the item's CFOP into a numeric operation key
 * by consulting the CFOP rule queries, and GetModeloFiscal looks up a fiscal model by code. The
 * summing and origin methods are static and share no state, while the last two use the handler's
 * query objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Domain.CommandHandlers;
public partial class AddNotaFiscalSaidaCommandHandler : ICommandHandler<AddNotaFiscalSaidaCommand, LnfNotaFiscalSaida>
{
    /// <summary>
    /// Returns, as text, the orig value of the first ICMS group in imposto.Items whose concrete
    /// variant is one of the types tested below. Other groups such as IPI or II are skipped by the
    /// type check. An ICMS group whose variant matches none of the tests does not end the search,
    /// so the loop moves on to the next group. When nothing matches, the result is the empty
    /// string.
    /// </summary>
    private static string ObterOrigem(TNFeInfNFeDetImposto imposto)
    {
        foreach (object grupoImposto in imposto.Items)
        {
            // This is an exact type comparison, not "is", so a subclass of the ICMS group type
            // would not match.
            if (grupoImposto.GetType() == typeof(TNFeInfNFeDetImpostoICMS))
            {
                TNFeInfNFeDetImpostoICMS icms = (TNFeInfNFeDetImpostoICMS)grupoImposto;
                // Each ICMS group holds one variant object in Item, and its runtime type decides
                // which cast below is valid. Each cast must stay paired with its own test, or an
                // InvalidCastException follows.
                var tipoIcms = icms.Item.GetType();
                if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS00))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMS00)icms.Item).orig.ToString();
                }
                if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS10))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMS10)icms.Item).orig.ToString();
                }
                if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS20))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMS20)icms.Item).orig.ToString();
                }
                if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS30))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMS30)icms.Item).orig.ToString();
                }
                if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS40))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMS40)icms.Item).orig.ToString();
                }
                if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS51))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMS51)icms.Item).orig.ToString();
                }
                if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS60))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMS60)icms.Item).orig.ToString();
                }
                if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS70))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMS70)icms.Item).orig.ToString();
                }
                if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS90))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMS90)icms.Item).orig.ToString();
                }
                if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMSPart))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMSPart)icms.Item).orig.ToString();
                }
                if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMSSN101))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMSSN101)icms.Item).orig.ToString();
                }
                if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMSSN102))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMSSN102)icms.Item).orig.ToString();
                }
                if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMSSN201))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMSSN201)icms.Item).orig.ToString();
                }
                if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMSSN202))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMSSN202)icms.Item).orig.ToString();
                }
                if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMSSN500))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMSSN500)icms.Item).orig.ToString();
                }
                if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMSSN900))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMSSN900)icms.Item).orig.ToString();
                }
                if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMSST))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMSST)icms.Item).orig.ToString();
                }
            }
        }

        // Reached when Items has no ICMS group or none with a listed variant, so callers receive
        // "" rather than null.
        return "";
    }
    /// <summary>
    /// Sums every tax amount the item carries into one decimal: ICMS parts chosen per variant, II,
    /// IPI from a taxed IPI group, ISSQN, returned IPI, PIS and COFINS. Each amount is parsed with
    /// decimal.Parse("0" + value). A null value becomes "0" and adds zero, and "12.50" becomes
    /// "012.50", which parses to 12.50 when the current culture uses a point as decimal separator.
    /// Text that does not parse throws FormatException. Example: an ICMS10 item with vICMS
    /// "100.00", vICMSST "30.00", no vFCPST and PIS vPIS "1.65" reaches 131.65 before COFINS is
    /// added.
    /// </summary>
    private static decimal GetValorImpostoApuracao(TNFeInfNFeDet item)
    {
        decimal valorImposto = 0m;
        foreach (object grupoImposto in item.imposto.Items)
        {
            Type tipoGrupo = grupoImposto.GetType();
            if (tipoGrupo == typeof(TNFeInfNFeDetImpostoICMS))
            {
                // ICMS variants not tested here (ICMS60, SN101, SN102, SN500 and ICMSST) add
                // nothing to this total, although ObterOrigem still reads their orig.
                object icms = ((TNFeInfNFeDetImpostoICMS)grupoImposto).Item;
                Type tipoIcms = icms.GetType();
                if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS00))
                {
                    valorImposto += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMS00)icms).vICMS);
                }
                else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS10))
                {
                    TNFeInfNFeDetImpostoICMSICMS10 icms10 = (TNFeInfNFeDetImpostoICMSICMS10)icms;
                    valorImposto += decimal.Parse("0" + icms10.vICMS);
                    valorImposto += decimal.Parse("0" + icms10.vICMSST);
                    valorImposto += decimal.Parse("0" + icms10.vFCPST);
                }
                else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS20))
                {
                    valorImposto += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMS20)icms).vICMS);
                }
                else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS30))
                {
                    TNFeInfNFeDetImpostoICMSICMS30 icms30 = (TNFeInfNFeDetImpostoICMSICMS30)icms;
                    valorImposto += decimal.Parse("0" + icms30.vICMSST);
                    valorImposto += decimal.Parse("0" + icms30.vFCPST);
                }
                else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS40))
                {
                    // ICMS40 uses an XML choice: Item holds a single value whose meaning is given
                    // by ItemElementName, so the value is added only when that name is vICMS.
                    if (((TNFeInfNFeDetImpostoICMSICMS40)icms).ItemElementName == ItemChoiceType6.vICMS)
                    {
                        valorImposto += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMS40)icms).Item);
                    }
                }
                else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS51))
                {
                    valorImposto += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMS51)icms).vICMS);
                }
                else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS70))
                {
                    TNFeInfNFeDetImpostoICMSICMS70 icms70 = (TNFeInfNFeDetImpostoICMSICMS70)icms;
                    valorImposto += decimal.Parse("0" + icms70.vICMS);
                    valorImposto += decimal.Parse("0" + icms70.vICMSST);
                    valorImposto += decimal.Parse("0" + icms70.vFCPST);
                }
                else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS90))
                {
                    // For ICMS90, own vICMS and vFCPST are summed, but vICMSST is not read.
                    TNFeInfNFeDetImpostoICMSICMS90 icms90 = (TNFeInfNFeDetImpostoICMSICMS90)icms;
                    valorImposto += decimal.Parse("0" + icms90.vICMS);
                    valorImposto += decimal.Parse("0" + icms90.vFCPST);
                }
                else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMSPart))
                {
                    TNFeInfNFeDetImpostoICMSICMSPart icmsPart = (TNFeInfNFeDetImpostoICMSICMSPart)icms;
                    valorImposto += decimal.Parse("0" + icmsPart.vICMS);
                    valorImposto += decimal.Parse("0" + icmsPart.vICMSST);
                }
                else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMSSN201))
                {
                    TNFeInfNFeDetImpostoICMSICMSSN201 icmsSn201 = (TNFeInfNFeDetImpostoICMSICMSSN201)icms;
                    valorImposto += decimal.Parse("0" + icmsSn201.vICMSST);
                    valorImposto += decimal.Parse("0" + icmsSn201.vFCPST);
                }
                else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMSSN202))
                {
                    TNFeInfNFeDetImpostoICMSICMSSN202 icmsSn202 = (TNFeInfNFeDetImpostoICMSICMSSN202)icms;
                    valorImposto += decimal.Parse("0" + icmsSn202.vICMSST);
                    valorImposto += decimal.Parse("0" + icmsSn202.vFCPST);
                }
                else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMSSN900))
                {
                    TNFeInfNFeDetImpostoICMSICMSSN900 icmsSn900 = (TNFeInfNFeDetImpostoICMSICMSSN900)icms;
                    valorImposto += decimal.Parse("0" + icmsSn900.vICMS);
                    valorImposto += decimal.Parse("0" + icmsSn900.vICMSST);
                    valorImposto += decimal.Parse("0" + icmsSn900.vFCPST);
                }
            }
            else if (tipoGrupo == typeof(TNFeInfNFeDetImpostoII))
            {
                valorImposto += decimal.Parse("0" + ((TNFeInfNFeDetImpostoII)grupoImposto).vII);
            }
            else if (tipoGrupo == typeof(TIpi))
            {
                TIpi ipi = (TIpi)grupoImposto;
                // Only the TIpiIPITrib form carries vIPI, so any other IPI form adds nothing.
                if (ipi.Item.GetType() == typeof(TIpiIPITrib))
                {
                    valorImposto += decimal.Parse("0" + ((TIpiIPITrib)ipi.Item).vIPI);
                }
            }
            else if (tipoGrupo == typeof(TNFeInfNFeDetImpostoISSQN))
            {
                valorImposto += decimal.Parse("0" + ((TNFeInfNFeDetImpostoISSQN)grupoImposto).vISSQN);
            }
        }

        // impostoDevol is optional and is read only when present. Its IPI group is then read
        // directly, so that group must be set whenever impostoDevol is.
        if (item.impostoDevol != null)
        {
            valorImposto += decimal.Parse("0" + item.impostoDevol.IPI.vIPIDevol);
        }

        // PIS and COFINS are read outside the loop, straight from item.imposto.PIS and
        // item.imposto.COFINS, so both groups and their Item must be non-null here. PIS forms
        // other than Aliq, Outr and Qtde add nothing.
        Type tipoPis = item.imposto.PIS.Item.GetType();
        if (tipoPis == typeof(TNFeInfNFeDetImpostoPISPISAliq))
        {
            TNFeInfNFeDetImpostoPISPISAliq tNFeInfNFeDetImpostoPISPISAliq = (TNFeInfNFeDetImpostoPISPISAliq)item.imposto.PIS.Item;
            valorImposto += decimal.Parse("0" + tNFeInfNFeDetImpostoPISPISAliq.vPIS);
        }
        else if (tipoPis == typeof(TNFeInfNFeDetImpostoPISPISOutr))
        {
            TNFeInfNFeDetImpostoPISPISOutr tNFeInfNFeDetImpostoPISPISOutr = (TNFeInfNFeDetImpostoPISPISOutr)item.imposto.PIS.Item;
            valorImposto += decimal.Parse("0" + tNFeInfNFeDetImpostoPISPISOutr.vPIS);
        }
        else if (tipoPis == typeof(TNFeInfNFeDetImpostoPISPISQtde))
        {
            TNFeInfNFeDetImpostoPISPISQtde tNFeInfNFeDetImpostoPISPISQtde = (TNFeInfNFeDetImpostoPISPISQtde)item.imposto.PIS.Item;
            valorImposto += decimal.Parse("0" + tNFeInfNFeDetImpostoPISPISQtde.vPIS);
        }

        Type tipoCofins = item.imposto.COFINS.Item.GetType();
        if (tipoCofins == typeof(TNFeInfNFeDetImpostoCOFINSCOFINSAliq))
        {
            TNFeInfNFeDetImpostoCOFINSCOFINSAliq tNFeInfNFeDetImpostoCOFINSCOFINSAliq = (TNFeInfNFeDetImpostoCOFINSCOFINSAliq)item.imposto.COFINS.Item;
            valorImposto += decimal.Parse("0" + tNFeInfNFeDetImpostoCOFINSCOFINSAliq.vCOFINS);
        }
        else if (tipoCofins == typeof(TNFeInfNFeDetImpostoCOFINSCOFINSOutr))
        {
            TNFeInfNFeDetImpostoCOFINSCOFINSOutr tNFeInfNFeDetImpostoCOFINSCOFINSOutr = (TNFeInfNFeDetImpostoCOFINSCOFINSOutr)item.imposto.COFINS.Item;
            // COFINSOutr keeps its values in two parallel arrays, Items and ItemsElementName,
            // where position i of the name array says what Items[i] holds. Only entries named
            // vCOFINS are summed, so a base or rate stored beside the amount is not added as
            // money.
            for (int i = 0; i < tNFeInfNFeDetImpostoCOFINSCOFINSOutr.ItemsElementName.Length; i++)
            {
                if (tNFeInfNFeDetImpostoCOFINSCOFINSOutr.ItemsElementName[i] == ItemsChoiceType4.vCOFINS)
                {
                    valorImposto += decimal.Parse("0" + tNFeInfNFeDetImpostoCOFINSCOFINSOutr.Items[i]);
                }
            }
        }
        else if (tipoCofins == typeof(TNFeInfNFeDetImpostoCOFINSCOFINSQtde))
        {
            TNFeInfNFeDetImpostoCOFINSCOFINSQtde tNFeInfNFeDetImpostoCOFINSCOFINSQtde = (TNFeInfNFeDetImpostoCOFINSCOFINSQtde)item.imposto.COFINS.Item;
            valorImposto += decimal.Parse("0" + tNFeInfNFeDetImpostoCOFINSCOFINSQtde.vCOFINS);
        }

        return valorImposto;
    }
    /// <summary>
    /// Sums only the amounts charged on top of the item's own ICMS: ICMS-ST and FCP-ST for the
    /// variants below, II, and vIPI from a taxed IPI group. It uses the same "0"-prefixed parse as
    /// GetValorImpostoApuracao. Own vICMS, ISSQN, returned IPI, PIS and COFINS are left out. For an
    /// ICMS10 item with vICMS "100.00" and vICMSST "30.00", this returns 30, while the assessment
    /// total adds 130 for the same ICMS group. Unlike that method, this one is public.
    /// </summary>
    public static decimal GetValorImpostoAgregado(TNFeInfNFeDet item)
    {
        decimal valorImposto = 0m;
        foreach (object grupoImposto in item.imposto.Items)
        {
            Type tipoGrupo = grupoImposto.GetType();
            if (tipoGrupo == typeof(TNFeInfNFeDetImpostoICMS))
            {
                object icms = ((TNFeInfNFeDetImpostoICMS)grupoImposto).Item;
                Type tipoIcms = icms.GetType();
                if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS10))
                {
                    TNFeInfNFeDetImpostoICMSICMS10 icms10 = (TNFeInfNFeDetImpostoICMSICMS10)icms;
                    valorImposto += decimal.Parse("0" + icms10.vICMSST);
                    valorImposto += decimal.Parse("0" + icms10.vFCPST);
                }
                else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS30))
                {
                    TNFeInfNFeDetImpostoICMSICMS30 icms30 = (TNFeInfNFeDetImpostoICMSICMS30)icms;
                    valorImposto += decimal.Parse("0" + icms30.vICMSST);
                    valorImposto += decimal.Parse("0" + icms30.vFCPST);
                }
                else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS70))
                {
                    TNFeInfNFeDetImpostoICMSICMS70 icms70 = (TNFeInfNFeDetImpostoICMSICMS70)icms;
                    // For CST 70 ICMS-ST and FCP-ST are added here. The assessment total also adds
                    // own ICMS for this CST.
                    valorImposto += decimal.Parse("0" + icms70.vICMSST);
                    valorImposto += decimal.Parse("0" + icms70.vFCPST);
                }
                else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMS90))
                {
                    // ICMS90 adds only vFCPST here, and vICMSST is not read for this variant in
                    // either total.
                    TNFeInfNFeDetImpostoICMSICMS90 icms90 = (TNFeInfNFeDetImpostoICMSICMS90)icms;
                    valorImposto += decimal.Parse("0" + icms90.vFCPST);
                }
                else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMSPart))
                {
                    TNFeInfNFeDetImpostoICMSICMSPart icmsPart = (TNFeInfNFeDetImpostoICMSICMSPart)icms;
                    // ICMSPart contributes only vICMSST here, while the assessment total also adds
                    // its vICMS.
                    valorImposto += decimal.Parse("0" + icmsPart.vICMSST);
                }
                else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMSSN201))
                {
                    TNFeInfNFeDetImpostoICMSICMSSN201 icmsSn201 = (TNFeInfNFeDetImpostoICMSICMSSN201)icms;
                    valorImposto += decimal.Parse("0" + icmsSn201.vICMSST);
                    valorImposto += decimal.Parse("0" + icmsSn201.vFCPST);
                }
                else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMSSN202))
                {
                    TNFeInfNFeDetImpostoICMSICMSSN202 icmsSn202 = (TNFeInfNFeDetImpostoICMSICMSSN202)icms;
                    valorImposto += decimal.Parse("0" + icmsSn202.vICMSST);
                    valorImposto += decimal.Parse("0" + icmsSn202.vFCPST);
                }
                else if (tipoIcms == typeof(TNFeInfNFeDetImpostoICMSICMSSN900))
                {
                    TNFeInfNFeDetImpostoICMSICMSSN900 icmsSn900 = (TNFeInfNFeDetImpostoICMSICMSSN900)icms;
                    valorImposto += decimal.Parse("0" + icmsSn900.vICMSST);
                    valorImposto += decimal.Parse("0" + icmsSn900.vFCPST);
                }
            }
            else if (tipoGrupo == typeof(TNFeInfNFeDetImpostoII))
            {
                valorImposto += decimal.Parse("0" + ((TNFeInfNFeDetImpostoII)grupoImposto).vII);
            }
            else if (tipoGrupo == typeof(TIpi))
            {
                TIpi ipi = (TIpi)grupoImposto;
                if (ipi.Item.GetType() == typeof(TIpiIPITrib))
                {
                    valorImposto += decimal.Parse("0" + ((TIpiIPITrib)ipi.Item).vIPI);
                }
            }
        }

        return valorImposto;
    }
    /// <summary>
    /// Maps the invoice's LxFinalidadeEmissaoNf to an integer key, checking purposes in order.
    /// Devolução returns a fixed key at once, and NormalRetorno derives the key from the item's
    /// CFOP through the rule queries. Complementar gets another fixed key, and any other purpose
    /// returns 0. tagProd may be null: under NormalRetorno, that case and an empty CFOP both leave
    /// cfop at 0 and fall to 2000990.
    /// </summary>
    private int IdOperacaoFinalidade(LnfNotaFiscalSaida notaSaida, TNFeInfNFeDetProd tagProd)
    {
        int idOperacaoFinalidade = 0;
        if (notaSaida.LxFinalidadeEmissaoNf == (short)Abstraction.Enumerators.FinalidadeEmissaoNf.Devolução)
        {
            return 2500990;
        }

        if (notaSaida.LxFinalidadeEmissaoNf == (short)Abstraction.Enumerators.FinalidadeEmissaoNf.NormalRetorno)
        {
            short cfop = 0;
            if (tagProd != null && !string.IsNullOrEmpty(tagProd.CFOP))
            {
                // Prefixing "1" turns a CFOP such as "5102" into 15102 before the cast to short.
                // The cast to short wraps silently, because the build does not check arithmetic by
                // default. Every four-digit CFOP fits; a longer one gives a wrong or negative key. A
                // negative key fails the cfop > 0 test and falls through to the default.
                cfop = (short)Convert.ToInt32("1" + tagProd.CFOP);
            }

            if (cfop > 0)
            {
                // Both rule lookups are always made before either result is checked. When both
                // return a rule, the donation rule decides the key.
                LcfRegraCfop regraCFOPDoacaoByCFOP = _lcfRegraCfopQuery.GetRegraCFOPDoacaoByCFOP(cfop);
                LcfRegraCfop regraCFOPByCFOP = _lcfRegraCfopQuery.GetRegraCFOPByCFOP(cfop);
                if (regraCFOPDoacaoByCFOP != null)
                {
                    string idOperacao = regraCFOPDoacaoByCFOP.IdOperacao.ToString();
                    // The donation rule key joins the digits of IdOperacao and IdFinalidade as
                    // text rather than adding them. IdOperacao 2200 with IdFinalidade 1 gives
                    // "22001" and the key 22001.
                    idOperacaoFinalidade = Convert.ToInt32(idOperacao + regraCFOPDoacaoByCFOP.IdFinalidade);
                }
                else if (regraCFOPByCFOP != null)
                {
                    // The plain rule appends "990" to IdOperacao, so IdOperacao 2000 gives
                    // 2000990.
                    idOperacaoFinalidade = Convert.ToInt32(regraCFOPByCFOP.IdOperacao.ToString() + "990");
                }
                else if (regraCFOPByCFOP == null && cfop > 0)
                {
                    // With no rule for the CFOP, the key depends on this list of prefixed CFOPs.
                    // After the leading "1" added above, these are 5408, 5409, 6408 and 6409. A
                    // match gives 2200990, and anything else gives 2000990.
                    List<short> list = new List<short>
                        {
                            15408,
                            15409,
                            16408,
                            16409
                        };

                    idOperacaoFinalidade = ((!list.Contains(cfop)) ? 2000990 : 2200990);
                }
                else
                {
                    idOperacaoFinalidade = 2000990;
                }
            }
            else
            {
                // Covers a missing or empty CFOP and a prefixed value that wrapped to zero or
                // below.
                idOperacaoFinalidade = 2000990;
            }
        }
        else if (notaSaida.LxFinalidadeEmissaoNf == (short)Abstraction.Enumerators.FinalidadeEmissaoNf.Complementar)
        {
            // Complementar gets its own fixed key, which has eight digits, unlike the seven-digit
            // keys above.
            idOperacaoFinalidade = 20009901;
        }

        // Still 0 at this point for any purpose other than the three handled above.
        return idOperacaoFinalidade;
    }
    private LcfModeloFiscal GetModeloFiscal(string mod)
    {
        // Takes the first fiscal model returned for the code. When none is returned, the result is
        // the type's default, which is null for a class.
        return _lcfModeloFiscalQuery.ByCodModeloFiscal(mod).AsQueryable().FirstOrDefault();
    }
}

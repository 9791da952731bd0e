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
    /// Returns the goods origin of the first ICMS group found, as text. It returns an empty string
    /// when the item has no ICMS group or when the ICMS variant is not listed here.
    /// </summary>
    private static string ObterOrigem(TNFeInfNFeDetImposto imposto)
    {
        foreach (object Item in imposto.Items)
        {
            if (Item.GetType() == typeof(TNFeInfNFeDetImpostoICMS))
            {
                TNFeInfNFeDetImpostoICMS v = (TNFeInfNFeDetImpostoICMS)Item;
                // A null ICMS choice item throws NullReferenceException here.
                var type = v.Item.GetType();
                if (type == typeof(TNFeInfNFeDetImpostoICMSICMS00))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMS00)v.Item).orig.ToString();
                }
                if (type == typeof(TNFeInfNFeDetImpostoICMSICMS10))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMS10)v.Item).orig.ToString();
                }
                if (type == typeof(TNFeInfNFeDetImpostoICMSICMS20))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMS20)v.Item).orig.ToString();
                }
                if (type == typeof(TNFeInfNFeDetImpostoICMSICMS30))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMS30)v.Item).orig.ToString();
                }
                if (type == typeof(TNFeInfNFeDetImpostoICMSICMS40))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMS40)v.Item).orig.ToString();
                }
                if (type == typeof(TNFeInfNFeDetImpostoICMSICMS51))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMS51)v.Item).orig.ToString();
                }
                if (type == typeof(TNFeInfNFeDetImpostoICMSICMS60))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMS60)v.Item).orig.ToString();
                }
                if (type == typeof(TNFeInfNFeDetImpostoICMSICMS70))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMS70)v.Item).orig.ToString();
                }
                if (type == typeof(TNFeInfNFeDetImpostoICMSICMS90))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMS90)v.Item).orig.ToString();
                }
                if (type == typeof(TNFeInfNFeDetImpostoICMSICMSPart))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMSPart)v.Item).orig.ToString();
                }
                if (type == typeof(TNFeInfNFeDetImpostoICMSICMSSN101))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMSSN101)v.Item).orig.ToString();
                }
                if (type == typeof(TNFeInfNFeDetImpostoICMSICMSSN102))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMSSN102)v.Item).orig.ToString();
                }
                if (type == typeof(TNFeInfNFeDetImpostoICMSICMSSN201))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMSSN201)v.Item).orig.ToString();
                }
                if (type == typeof(TNFeInfNFeDetImpostoICMSICMSSN202))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMSSN202)v.Item).orig.ToString();
                }
                if (type == typeof(TNFeInfNFeDetImpostoICMSICMSSN500))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMSSN500)v.Item).orig.ToString();
                }
                if (type == typeof(TNFeInfNFeDetImpostoICMSICMSSN900))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMSSN900)v.Item).orig.ToString();
                }
                if (type == typeof(TNFeInfNFeDetImpostoICMSICMSST))
                {
                    return ((TNFeInfNFeDetImpostoICMSICMSST)v.Item).orig.ToString();
                }
            }
        }

        // The empty string, rather than null, is what callers get when no origin was found.
        return "";
    }
    /// <summary>
    /// Sums every tax value of an item that counts toward assessment. This covers ICMS with ST and
    /// FCP-ST by CST, II, taxed IPI, ISSQN, returned IPI, PIS and COFINS. An ICMS CST without a
    /// branch here adds nothing.
    /// </summary>
    private static decimal GetValorImpostoApuracao(TNFeInfNFeDet item)
    {
        decimal num = 0m;
        foreach (object Item in item.imposto.Items)
        {
            Type type = Item.GetType();
            if (type == typeof(TNFeInfNFeDetImpostoICMS))
            {
                object Item2 = ((TNFeInfNFeDetImpostoICMS)Item).Item;
                Type type2 = Item2.GetType();
                if (type2 == typeof(TNFeInfNFeDetImpostoICMSICMS00))
                {
                    // Prefixing "0" lets a null or empty field parse as zero instead of throwing.
                    // For example, "12.34" becomes "012.34". decimal.Parse uses the current
                    // culture, so a culture with a comma decimal separator reads "012.34"
                    // differently or fails.
                    num += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMS00)Item2).vICMS);
                }
                else if (type2 == typeof(TNFeInfNFeDetImpostoICMSICMS10))
                {
                    TNFeInfNFeDetImpostoICMSICMS10 tNFeInfNFeDetImpostoICMSICMS = (TNFeInfNFeDetImpostoICMSICMS10)Item2;
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMS.vICMS);
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMS.vICMSST);
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMS.vFCPST);
                }
                else if (type2 == typeof(TNFeInfNFeDetImpostoICMSICMS20))
                {
                    num += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMS20)Item2).vICMS);
                }
                else if (type2 == typeof(TNFeInfNFeDetImpostoICMSICMS30))
                {
                    TNFeInfNFeDetImpostoICMSICMS30 tNFeInfNFeDetImpostoICMSICMS2 = (TNFeInfNFeDetImpostoICMSICMS30)Item2;
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMS2.vICMSST);
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMS2.vFCPST);
                }
                else if (type2 == typeof(TNFeInfNFeDetImpostoICMSICMS40))
                {
                    // ICMS40 holds a single choice element. Its value is only read as ICMS when
                    // the element name says vICMS, so other element kinds are not added.
                    if (((TNFeInfNFeDetImpostoICMSICMS40)Item2).ItemElementName == ItemChoiceType6.vICMS)
                    {
                        num += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMS40)Item2).Item);
                    }
                }
                else if (type2 == typeof(TNFeInfNFeDetImpostoICMSICMS51))
                {
                    num += decimal.Parse("0" + ((TNFeInfNFeDetImpostoICMSICMS51)Item2).vICMS);
                }
                else if (type2 == typeof(TNFeInfNFeDetImpostoICMSICMS70))
                {
                    TNFeInfNFeDetImpostoICMSICMS70 tNFeInfNFeDetImpostoICMSICMS3 = (TNFeInfNFeDetImpostoICMSICMS70)Item2;
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMS3.vICMS);
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMS3.vICMSST);
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMS3.vFCPST);
                }
                else if (type2 == typeof(TNFeInfNFeDetImpostoICMSICMS90))
                {
                    TNFeInfNFeDetImpostoICMSICMS90 tNFeInfNFeDetImpostoICMSICMS4 = (TNFeInfNFeDetImpostoICMSICMS90)Item2;
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMS4.vICMS);
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMS4.vFCPST);
                }
                else if (type2 == typeof(TNFeInfNFeDetImpostoICMSICMSPart))
                {
                    TNFeInfNFeDetImpostoICMSICMSPart tNFeInfNFeDetImpostoICMSICMSPart = (TNFeInfNFeDetImpostoICMSICMSPart)Item2;
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMSPart.vICMS);
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMSPart.vICMSST);
                }
                else if (type2 == typeof(TNFeInfNFeDetImpostoICMSICMSSN201))
                {
                    TNFeInfNFeDetImpostoICMSICMSSN201 tNFeInfNFeDetImpostoICMSICMSSN = (TNFeInfNFeDetImpostoICMSICMSSN201)Item2;
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMSSN.vICMSST);
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMSSN.vFCPST);
                }
                else if (type2 == typeof(TNFeInfNFeDetImpostoICMSICMSSN202))
                {
                    TNFeInfNFeDetImpostoICMSICMSSN202 tNFeInfNFeDetImpostoICMSICMSSN2 = (TNFeInfNFeDetImpostoICMSICMSSN202)Item2;
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMSSN2.vICMSST);
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMSSN2.vFCPST);
                }
                else if (type2 == typeof(TNFeInfNFeDetImpostoICMSICMSSN900))
                {
                    TNFeInfNFeDetImpostoICMSICMSSN900 tNFeInfNFeDetImpostoICMSICMSSN3 = (TNFeInfNFeDetImpostoICMSICMSSN900)Item2;
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMSSN3.vICMS);
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMSSN3.vICMSST);
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMSSN3.vFCPST);
                }
            }
            else if (type == typeof(TNFeInfNFeDetImpostoII))
            {
                num += decimal.Parse("0" + ((TNFeInfNFeDetImpostoII)Item).vII);
            }
            else if (type == typeof(TIpi))
            {
                TIpi tIpi = (TIpi)Item;
                // Only the taxed IPI form carries a value. Other IPI forms add nothing.
                if (tIpi.Item.GetType() == typeof(TIpiIPITrib))
                {
                    num += decimal.Parse("0" + ((TIpiIPITrib)tIpi.Item).vIPI);
                }
            }
            else if (type == typeof(TNFeInfNFeDetImpostoISSQN))
            {
                num += decimal.Parse("0" + ((TNFeInfNFeDetImpostoISSQN)Item).vISSQN);
            }
        }

        // Returned IPI is added only when a return tax group is present. IPI inside that group is
        // assumed to be non-null.
        if (item.impostoDevol != null)
        {
            num += decimal.Parse("0" + item.impostoDevol.IPI.vIPIDevol);
        }

        // PIS and COFINS are read without a null check, so an item without either group throws
        // NullReferenceException. PIS and COFINS groups of other types add nothing.
        Type type3 = item.imposto.PIS.Item.GetType();
        if (type3 == typeof(TNFeInfNFeDetImpostoPISPISAliq))
        {
            TNFeInfNFeDetImpostoPISPISAliq tNFeInfNFeDetImpostoPISPISAliq = (TNFeInfNFeDetImpostoPISPISAliq)item.imposto.PIS.Item;
            num += decimal.Parse("0" + tNFeInfNFeDetImpostoPISPISAliq.vPIS);
        }
        else if (type3 == typeof(TNFeInfNFeDetImpostoPISPISOutr))
        {
            TNFeInfNFeDetImpostoPISPISOutr tNFeInfNFeDetImpostoPISPISOutr = (TNFeInfNFeDetImpostoPISPISOutr)item.imposto.PIS.Item;
            num += decimal.Parse("0" + tNFeInfNFeDetImpostoPISPISOutr.vPIS);
        }
        else if (type3 == typeof(TNFeInfNFeDetImpostoPISPISQtde))
        {
            TNFeInfNFeDetImpostoPISPISQtde tNFeInfNFeDetImpostoPISPISQtde = (TNFeInfNFeDetImpostoPISPISQtde)item.imposto.PIS.Item;
            num += decimal.Parse("0" + tNFeInfNFeDetImpostoPISPISQtde.vPIS);
        }

        Type type4 = item.imposto.COFINS.Item.GetType();
        if (type4 == typeof(TNFeInfNFeDetImpostoCOFINSCOFINSAliq))
        {
            TNFeInfNFeDetImpostoCOFINSCOFINSAliq tNFeInfNFeDetImpostoCOFINSCOFINSAliq = (TNFeInfNFeDetImpostoCOFINSCOFINSAliq)item.imposto.COFINS.Item;
            num += decimal.Parse("0" + tNFeInfNFeDetImpostoCOFINSCOFINSAliq.vCOFINS);
        }
        else if (type4 == typeof(TNFeInfNFeDetImpostoCOFINSCOFINSOutr))
        {
            TNFeInfNFeDetImpostoCOFINSCOFINSOutr tNFeInfNFeDetImpostoCOFINSCOFINSOutr = (TNFeInfNFeDetImpostoCOFINSCOFINSOutr)item.imposto.COFINS.Item;
            // COFINSOutr stores values in a parallel choice array. Only entries tagged vCOFINS are
            // summed, with Items[i] matched to ItemsElementName[i]. For example, names [vBC,
            // pCOFINS, vCOFINS] add only Items[2].
            for (int i = 0; i < tNFeInfNFeDetImpostoCOFINSCOFINSOutr.ItemsElementName.Length; i++)
            {
                if (tNFeInfNFeDetImpostoCOFINSCOFINSOutr.ItemsElementName[i] == ItemsChoiceType4.vCOFINS)
                {
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoCOFINSCOFINSOutr.Items[i]);
                }
            }
        }
        else if (type4 == typeof(TNFeInfNFeDetImpostoCOFINSCOFINSQtde))
        {
            TNFeInfNFeDetImpostoCOFINSCOFINSQtde tNFeInfNFeDetImpostoCOFINSCOFINSQtde = (TNFeInfNFeDetImpostoCOFINSCOFINSQtde)item.imposto.COFINS.Item;
            num += decimal.Parse("0" + tNFeInfNFeDetImpostoCOFINSCOFINSQtde.vCOFINS);
        }

        return num;
    }
    /// <summary>
    /// Sums only the taxes added on top of the product price. These are ICMS-ST and FCP-ST where
    /// the CST carries them, plus II and taxed IPI. Own ICMS, ISSQN, PIS and COFINS are left out,
    /// unlike in the assessment total.
    /// </summary>
    public static decimal GetValorImpostoAgregado(TNFeInfNFeDet item)
    {
        decimal num = 0m;
        foreach (object Item in item.imposto.Items)
        {
            Type type = Item.GetType();
            if (type == typeof(TNFeInfNFeDetImpostoICMS))
            {
                object Item2 = ((TNFeInfNFeDetImpostoICMS)Item).Item;
                Type type2 = Item2.GetType();
                if (type2 == typeof(TNFeInfNFeDetImpostoICMSICMS10))
                {
                    TNFeInfNFeDetImpostoICMSICMS10 tNFeInfNFeDetImpostoICMSICMS = (TNFeInfNFeDetImpostoICMSICMS10)Item2;
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMS.vICMSST);
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMS.vFCPST);
                }
                else if (type2 == typeof(TNFeInfNFeDetImpostoICMSICMS30))
                {
                    TNFeInfNFeDetImpostoICMSICMS30 tNFeInfNFeDetImpostoICMSICMS2 = (TNFeInfNFeDetImpostoICMSICMS30)Item2;
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMS2.vICMSST);
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMS2.vFCPST);
                }
                else if (type2 == typeof(TNFeInfNFeDetImpostoICMSICMS70))
                {
                    TNFeInfNFeDetImpostoICMSICMS70 tNFeInfNFeDetImpostoICMSICMS3 = (TNFeInfNFeDetImpostoICMSICMS70)Item2;
                    // For CST 70 ICMS-ST and FCP-ST are added here. The assessment total also adds
                    // own ICMS for this CST.
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMS3.vICMSST);
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMS3.vFCPST);
                }
                else if (type2 == typeof(TNFeInfNFeDetImpostoICMSICMS90))
                {
                    TNFeInfNFeDetImpostoICMSICMS90 tNFeInfNFeDetImpostoICMSICMS4 = (TNFeInfNFeDetImpostoICMSICMS90)Item2;
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMS4.vFCPST);
                }
                else if (type2 == typeof(TNFeInfNFeDetImpostoICMSICMSPart))
                {
                    TNFeInfNFeDetImpostoICMSICMSPart tNFeInfNFeDetImpostoICMSICMSPart = (TNFeInfNFeDetImpostoICMSICMSPart)Item2;
                    // For the partition group only ICMS-ST is added, because that type carries no
                    // FCP-ST field read here.
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMSPart.vICMSST);
                }
                else if (type2 == typeof(TNFeInfNFeDetImpostoICMSICMSSN201))
                {
                    TNFeInfNFeDetImpostoICMSICMSSN201 tNFeInfNFeDetImpostoICMSICMSSN = (TNFeInfNFeDetImpostoICMSICMSSN201)Item2;
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMSSN.vICMSST);
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMSSN.vFCPST);
                }
                else if (type2 == typeof(TNFeInfNFeDetImpostoICMSICMSSN202))
                {
                    TNFeInfNFeDetImpostoICMSICMSSN202 tNFeInfNFeDetImpostoICMSICMSSN2 = (TNFeInfNFeDetImpostoICMSICMSSN202)Item2;
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMSSN2.vICMSST);
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMSSN2.vFCPST);
                }
                else if (type2 == typeof(TNFeInfNFeDetImpostoICMSICMSSN900))
                {
                    TNFeInfNFeDetImpostoICMSICMSSN900 tNFeInfNFeDetImpostoICMSICMSSN3 = (TNFeInfNFeDetImpostoICMSICMSSN900)Item2;
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMSSN3.vICMSST);
                    num += decimal.Parse("0" + tNFeInfNFeDetImpostoICMSICMSSN3.vFCPST);
                }
            }
            else if (type == typeof(TNFeInfNFeDetImpostoII))
            {
                num += decimal.Parse("0" + ((TNFeInfNFeDetImpostoII)Item).vII);
            }
            else if (type == typeof(TIpi))
            {
                TIpi tIpi = (TIpi)Item;
                if (tIpi.Item.GetType() == typeof(TIpiIPITrib))
                {
                    num += decimal.Parse("0" + ((TIpiIPITrib)tIpi.Item).vIPI);
                }
            }
        }

        return num;
    }
    /// <summary>
    /// Chooses the combined operation and purpose code from the invoice's emission purpose. Purpose
    /// 4 returns 2500990 at once. Purpose 1 derives the code from the product's CFOP rules. Purpose
    /// 2 gives 20009901. Any other purpose, or a CFOP below the checked cases, leaves the result at
    /// 0.
    /// </summary>
    private int IdOperacaoFinalidade(LnfNotaFiscalSaida notaSaida, TNFeInfNFeDetProd tagProd)
    {
        int num = 0;
        int num2 = 4;
        int num3 = 1;
        int num4 = 2;
        if (notaSaida.LxFinalidadeEmissaoNf == num2)
        {
            return 2500990;
        }

        if (notaSaida.LxFinalidadeEmissaoNf == num3)
        {
            short num5 = 0;
            if (tagProd != null && !string.IsNullOrEmpty(tagProd.CFOP))
            {
                // Prefixing "1" turns a CFOP such as "5102" into 15102 before the cast to short.
                // The cast to short wraps silently, because the build does not check arithmetic by
                // default. Any CFOP above "2767" therefore gives a wrong or negative key. A
                // negative key fails the num5 > 0 test and falls through to the default.
                num5 = (short)Convert.ToInt32("1" + tagProd.CFOP);
            }

            if (num5 > 0)
            {
                // Both rules are always looked up. The donation rule wins over the general CFOP
                // rule when both exist.
                LcfRegraCfop regraCFOPDoacaoByCFOP = _lcfRegraCfopQuery.GetRegraCFOPDoacaoByCFOP(num5);
                LcfRegraCfop regraCFOPByCFOP = _lcfRegraCfopQuery.GetRegraCFOPByCFOP(num5);
                if (regraCFOPDoacaoByCFOP != null)
                {
                    string text = regraCFOPDoacaoByCFOP.IdOperacao.ToString();
                    // The result is the operation id and the purpose id joined as text. For
                    // example, operation 2000 and purpose 100 give 2000100. Convert.ToInt32 throws
                    // OverflowException once the joined digits pass int.MaxValue.
                    num = Convert.ToInt32(text + regraCFOPDoacaoByCFOP.IdFinalidade);
                }
                else if (regraCFOPByCFOP != null)
                {
                    // A general rule with no donation rule keeps its operation id and takes the
                    // fixed purpose suffix 990. For example, operation 2100 becomes 2100990.
                    num = Convert.ToInt32(regraCFOPByCFOP.IdOperacao.ToString() + "990");
                }
                else if (regraCFOPByCFOP == null && num5 > 0)
                {
                    // These keys are CFOPs 5408, 5409, 6408 and 6409, each with the "1" prefix.
                    // Only these four map to 2200990 when no CFOP rule matches. Every other
                    // unmatched CFOP gets 2000990.
                    List<short> list = new List<short>
                        {
                            15408,
                            15409,
                            16408,
                            16409
                        };

                    num = ((!list.Contains(num5)) ? 2000990 : 2200990);
                }
                else
                {
                    num = 2000990;
                }
            }
            else
            {
                num = 2000990;
            }
        }
        else if (notaSaida.LxFinalidadeEmissaoNf == num4)
        {
            // This is an eight-digit value, unlike the seven-digit codes the other branches
            // produce.
            num = 20009901;
        }

        return num;
    }
    private LcfModeloFiscal GetModeloFiscal(string mod)
    {
        // The query runs in memory over the repository result. The first match is taken and null
        // is returned when no fiscal model has that code.
        return _lcfModeloFiscalQuery.ByCodModeloFiscal(mod).AsQueryable().FirstOrDefault();
    }
}

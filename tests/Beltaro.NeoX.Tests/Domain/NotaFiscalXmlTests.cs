using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml;
using Beltaro.NeoX.Domain.Profiles;

namespace Beltaro.NeoX.Tests.Domain;

public class NotaFiscalXmlTests
{
    private const string NfeProc = """
        <nfeProc versao="4.00" xmlns="http://www.portalfiscal.inf.br/nfe">
          <NFe>
            <infNFe versao="4.00" Id="NFe35240112345678000199550010000012341000012345">
              <ide><natOp>VENDA</natOp><mod>55</mod><serie>1</serie><nNF>1234</nNF><finNFe>1</finNFe></ide>
              <emit><CNPJ>12345678000199</CNPJ></emit>
              <dest><CPF>12345678909</CPF><xNome>CLIENTE</xNome><enderDest><xLgr>RUA A</xLgr><UF>SP</UF></enderDest></dest>
              <det nItem="1">
                <prod><cProd>001</cProd><xProd>CAMISA</xProd><qCom>2.0000</qCom><vProd>100.00</vProd></prod>
                <imposto>
                  <ICMS><ICMS00><orig>0</orig><CST>00</CST><vBC>100.00</vBC><pICMS>18.00</pICMS><vICMS>18.00</vICMS></ICMS00></ICMS>
                  <PIS><PISAliq><CST>01</CST><vBC>100.00</vBC><pPIS>1.65</pPIS><vPIS>1.65</vPIS></PISAliq></PIS>
                </imposto>
              </det>
              <transp><modFrete>9</modFrete><vol><pesoL>1.500</pesoL></vol></transp>
              <pag><detPag><tPag>01</tPag><vPag>100.00</vPag></detPag></pag>
            </infNFe>
          </NFe>
          <protNFe versao="4.00"><infProt><cStat>100</cStat><nProt>135240000000001</nProt></infProt></protNFe>
        </nfeProc>
        """;

    [Fact]
    public void O_xml_autorizado_do_comando_e_lido_como_nfeProc()
    {
        var mapper = new MapperConfiguration(cfg => cfg.AddProfile<NotaFiscalEntradaProfile>()).CreateMapper();

        var nota = mapper.Map<TEnviNFe>(new AddNotaFiscalEntradaCommand { Xml = NfeProc });

        var infNFe = nota.NFe.infNFe;
        Assert.Equal("12345678000199", infNFe.emit.Item);
        Assert.Equal(ItemChoiceType3.CPF, infNFe.dest.ItemElementName);
        var icms = Assert.IsType<TNFeInfNFeDetImpostoICMSICMS00>(Assert.IsType<TNFeInfNFeDetImpostoICMS>(infNFe.det[0].imposto.Items[0]).Item);
        Assert.Equal("18.00", icms.vICMS);
        Assert.Equal("1.65", Assert.IsType<TNFeInfNFeDetImpostoPISPISAliq>(infNFe.det[0].imposto.PIS.Item).vPIS);
        Assert.Equal("1.500", infNFe.transp.vol[0].pesoL);
        Assert.Equal("01", infNFe.pag[0].detPag[0].tPag);
        Assert.Equal("100", nota.ProtNFe.infProt.cStat);
    }
}

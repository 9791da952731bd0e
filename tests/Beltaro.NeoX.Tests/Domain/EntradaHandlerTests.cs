using System.Text.Json.Nodes;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Beltaro.NeoX.Infrastructure.EntityFramework.Queries;
using Beltaro.NeoX.Tests.Api;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Domain;

/// <summary>
/// The inbound-invoice import through the NeoX API's addNotaFiscalEntrada field, on its InMemory
/// NeoXContext. Its last step runs the SQL Server procedure LX_FIN.FIN_GERA_ATENDIMENTO_NOTA,
/// which InMemory can't.
/// </summary>
public class EntradaHandlerTests : IClassFixture<NeoXApiFactory>
{
    private readonly NeoXApiFactory _api;

    public EntradaHandlerTests(NeoXApiFactory api) => _api = api;

    /// <summary>
    /// An authorised NF-e (finalidade 4, return) with two items taxed by ICMS, PIS and COFINS, a
    /// payment, a carrier (CNPJ: the issuer's first 12 digits + "99") and a referenced coupon.
    /// </summary>
    internal static string Nfe(string cnpjEmitente, string cpfDestinatario, string numero) => $"""
        <nfeProc versao="4.00" xmlns="http://www.portalfiscal.inf.br/nfe">
          <NFe>
            <infNFe versao="4.00" Id="NFe352401{cnpjEmitente}55001{numero.PadLeft(9, '0')}1000012345">
              <ide><natOp>DEVOLUCAO</natOp><mod>55</mod><serie>1</serie><nNF>{numero}</nNF><dhEmi>2024-01-15T10:00:00-03:00</dhEmi><finNFe>4</finNFe><indFinal>1</indFinal><indPres>1</indPres>
                <NFref><refECF><mod>2D</mod><nECF>001</nECF><nCOO>000123</nCOO></refECF></NFref></ide>
              <emit><CNPJ>{cnpjEmitente}</CNPJ></emit>
              <dest><CPF>{cpfDestinatario}</CPF><xNome>CLIENTE</xNome><enderDest><xLgr>RUA A</xLgr><nro>1</nro><xMun>SAO PAULO</xMun><UF>SP</UF><CEP>01001000</CEP></enderDest></dest>
              {Item(1, "100.00", "18.00", "1.65", "7.60")}
              {Item(2, "50.00", "9.00", "0.83", "3.80")}
              <total><ICMSTot><vProd>150.00</vProd><vNF>150.00</vNF></ICMSTot></total>
              <transp><modFrete>0</modFrete><transporta><CNPJ>{cnpjEmitente[..12]}99</CNPJ><xNome>TRANSP</xNome><xMun>SAO PAULO</xMun><UF>SP</UF></transporta>
                <vol><pesoL>1.500</pesoL><pesoB>2.000</pesoB></vol></transp>
              <pag><detPag><tPag>01</tPag><vPag>150.00</vPag></detPag></pag>
            </infNFe>
          </NFe>
          <protNFe versao="4.00"><infProt><cStat>100</cStat><nProt>135240000000001</nProt><dhRecbto>2024-01-15T10:05:00-03:00</dhRecbto></infProt></protNFe>
        </nfeProc>
        """;

    private static string Item(int n, string valor, string icms, string pis, string cofins) => $"""
        <det nItem="{n}">
          <prod><cProd>00{n}</cProd><xProd>PRODUTO {n}</xProd><uCom>UN</uCom><qCom>1.0000</qCom><vProd>{valor}</vProd><indTot>1</indTot></prod>
          <imposto>
            <ICMS><ICMS00><orig>0</orig><CST>00</CST><modBC>3</modBC><vBC>{valor}</vBC><pICMS>18.00</pICMS><vICMS>{icms}</vICMS></ICMS00></ICMS>
            <PIS><PISAliq><CST>01</CST><vBC>{valor}</vBC><pPIS>1.65</pPIS><vPIS>{pis}</vPIS></PISAliq></PIS>
            <COFINS><COFINSAliq><CST>01</CST><vBC>{valor}</vBC><pCOFINS>7.60</pCOFINS><vCOFINS>{cofins}</vCOFINS></COFINSAliq></COFINS>
          </imposto>
        </det>
        """;

    /// <summary>Posts the XML to addNotaFiscalEntrada or addNotaFiscalSaida (IdBeltaro 1, IdMelravia 1).</summary>
    internal static Task<JsonNode> Importa(NeoXApiFactory api, string campo, string xml) => NeoXApiFactory.GraphQl(api.ClienteComToken(),
        $$"""mutation($xml:String!){ {{campo}}(input:{idBeltaro:1,idMelravia:1,xml:$xml,numeroPedido:"",codLoja:""}) { __typename } }""",
        new JsonObject { ["xml"] = xml });

    /// <summary>A branch of that CNPJ (UF, country) with its NF-e series "1".</summary>
    internal static MvdDocumentoSerieFilial Filial(string cnpj) => new()
    {
        IdBeltaro = 1,
        Filial = new TbcFilial { IdMelravia = 1, IdBeltaro = 1, TbcFilialPfj = new TbcPfj { CnpjCpf = cnpj, CodigoPfj = cnpj, IdUf = 35, IdPais = 1058, IdBeltaro = 1, IndicaFilial = true } },
        DocumentoSerie = new MvdDocumentoSerie { CodSerie = "1", DescSerie = "1", IdModeloFiscal = 1055, IdDocumentoTipo = 2011, IdBeltaro = 1 }
    };

    [Fact]
    public async Task Nota_de_emitente_que_nao_e_filial_cadastrada_e_recusada()
    {
        var resposta = await Importa(_api, "addNotaFiscalEntrada", Nfe("61000000000101", "61000000001", "1"));

        Assert.Equal("Filial não encontrada!", (string?)resposta["errors"]![0]!["message"]);
    }

    [Fact]
    public async Task Nota_propria_e_gravada_ate_o_procedimento_do_SqlServer_e_a_mesma_chave_nao_entra_de_novo()
    {
        const string filialCnpj = "62000000000101";
        _api.Grava(Filial(filialCnpj));
        var xml = Nfe(filialCnpj, "62000000001", "2");

        // Everything up to the customer-service procedure ran and was saved; the procedure itself
        // needs SQL Server.
        var primeira = await Importa(_api, "addNotaFiscalEntrada", xml);
        var segunda = await Importa(_api, "addNotaFiscalEntrada", xml);

        Assert.Contains("relational database provider", (string?)primeira["errors"]![0]!["message"]);
        Assert.Equal("Essa Nota de Entrada já existe.", (string?)segunda["errors"]![0]!["message"]);
        using var scope = _api.Services.CreateScope();
        var nota = scope.ServiceProvider.GetRequiredService<NeoXContext>().LnfNotaFiscalEntradas.AsNoTracking()
            .Include(n => n.LnfNotaFiscalItemEntradas).ThenInclude(i => i.LnfNotaFiscalItemEntradaImpostos)
            .Include(n => n.LnfNotaFiscalXmls).Include(n => n.LnfNotaFiscalPagamentos).Include(n => n.LnfNotaFiscalCupomReferenciados)
            .Include(n => n.TbcTransportadora).ThenInclude(t => t.TbcPfj)
            .Single(n => n.CnpjEmissor == filialCnpj);
        var itens = nota.LnfNotaFiscalItemEntradas.OrderBy(i => i.ItemSequencia).ToList();
        Assert.Equal(2, itens.Count);
        Assert.All(itens, i => Assert.Equal(3, i.LnfNotaFiscalItemEntradaImpostos.Count));
        // ICMS 18.00 + PIS 1.65 + COFINS 7.60; the volume's weights are shared out by value.
        Assert.Equal(27.25m, itens[0].ValorImpostoApuracao);
        Assert.Equal((1.5m, 2m), (itens.Sum(i => i.PesoLiquido), itens.Sum(i => i.PesoBruto)));
        Assert.Single(nota.LnfNotaFiscalXmls);
        Assert.Equal(150m, Assert.Single(nota.LnfNotaFiscalPagamentos).ValorPagamento);
        Assert.Equal("000123", Assert.Single(nota.LnfNotaFiscalCupomReferenciados).NumeroCoo);
        Assert.Equal("62000000000199", nota.TbcTransportadora.TbcPfj.CnpjCpf);
    }

    [Fact]
    public async Task Cada_nota_referenciada_no_xml_fica_gravada()
    {
        const string filialCnpj = "63000000000101";
        _api.Grava(Filial(filialCnpj));
        static string Chave(string n) => $"35240163000000000199550010000000{n}1000012345";
        var xml = Nfe(filialCnpj, "63000000001", "3").Replace("<NFref><refECF><mod>2D</mod><nECF>001</nECF><nCOO>000123</nCOO></refECF></NFref>",
            $"<NFref><refNFe>{Chave("11")}</refNFe></NFref><NFref><refNFe>{Chave("12")}</refNFe></NFref>");

        var gravada = await Importa(_api, "addNotaFiscalEntrada", xml);

        Assert.Contains("relational database provider", (string?)gravada["errors"]![0]!["message"]);
        using var scope = _api.Services.CreateScope();
        Assert.Equal([Chave("11"), Chave("12")], scope.ServiceProvider.GetRequiredService<NeoXContext>().LnfNotaFiscalRelacionados
            .Where(r => r.CnpjEmitenteNf == "63000000000199").Select(r => r.ChaveAcessoNf).OrderBy(c => c).ToList());
    }

    [Fact]
    public void O_item_do_pedido_do_fornecedor_e_achado_pela_referencia_do_fornecedor()
    {
        using var provider = DominioInMemory.Build(nameof(O_item_do_pedido_do_fornecedor_e_achado_pela_referencia_do_fornecedor));
        var context = provider.GetRequiredService<NeoXContext>();
        var sku = new PrdSkuProduto { IdSku = 1, CodSku = "S1", DescSku = "S1", CodItemFiscal = "F1" };
        sku.PrdSkuFornecedores.Add(new PrdSkuFornecedor { DescFornecedor = "FORNECEDOR", RefFornecedor = "R1" });
        context.AddRange(sku, new LgePedidoItem { IdLgePedidoItem = 1, IdSku = 1 });
        context.SaveChanges();

        Assert.Single(new LgePedidoItemQuery(context).ByCodItemFiscalOuReferenciaFornecedor("", "R1").AsQueryable());
    }
}

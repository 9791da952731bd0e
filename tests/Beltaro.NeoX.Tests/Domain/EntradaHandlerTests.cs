using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Beltaro.NeoX.Tests.Api;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Domain;

/// <summary>
/// The inbound-invoice handler as the NeoX API resolves it, on the API's InMemory NeoXContext. Its
/// last step runs the SQL Server procedure LX_FIN.FIN_GERA_ATENDIMENTO_NOTA, which InMemory can't.
/// </summary>
public class EntradaHandlerTests : IClassFixture<NeoXApiFactory>
{
    private readonly NeoXApiFactory _api;

    public EntradaHandlerTests(NeoXApiFactory api) => _api = api;

    private static string Nfe(string cnpjEmitente, string cpfDestinatario, string numero) => $"""
        <nfeProc versao="4.00" xmlns="http://www.portalfiscal.inf.br/nfe">
          <NFe>
            <infNFe versao="4.00" Id="NFe352401{cnpjEmitente}55001{numero.PadLeft(9, '0')}1000012345">
              <ide><natOp>DEVOLUCAO</natOp><mod>55</mod><serie>1</serie><nNF>{numero}</nNF><dhEmi>2024-01-15T10:00:00-03:00</dhEmi><finNFe>1</finNFe><indFinal>1</indFinal><indPres>1</indPres></ide>
              <emit><CNPJ>{cnpjEmitente}</CNPJ></emit>
              <dest><CPF>{cpfDestinatario}</CPF><xNome>CLIENTE</xNome><enderDest><xLgr>RUA A</xLgr><nro>1</nro><xMun>SAO PAULO</xMun><UF>SP</UF><CEP>01001000</CEP></enderDest></dest>
              <det nItem="1">
                <prod><cProd>001</cProd><xProd>CAMISA</xProd><qCom>2.0000</qCom><vProd>100.00</vProd><indTot>1</indTot></prod>
                <imposto>
                  <ICMS><ICMS00><orig>0</orig><CST>00</CST><modBC>3</modBC><vBC>100.00</vBC><pICMS>18.00</pICMS><vICMS>18.00</vICMS></ICMS00></ICMS>
                  <PIS><PISAliq><CST>01</CST><vBC>100.00</vBC><pPIS>1.65</pPIS><vPIS>1.65</vPIS></PISAliq></PIS>
                  <COFINS><COFINSAliq><CST>01</CST><vBC>100.00</vBC><pCOFINS>7.60</pCOFINS><vCOFINS>7.60</vCOFINS></COFINSAliq></COFINS>
                </imposto>
              </det>
              <total><ICMSTot><vProd>100.00</vProd><vNF>100.00</vNF></ICMSTot></total>
              <transp><modFrete>9</modFrete><vol><pesoL>1.500</pesoL><pesoB>2.000</pesoB></vol></transp>
              <pag><detPag><tPag>01</tPag><vPag>100.00</vPag></detPag></pag>
            </infNFe>
          </NFe>
          <protNFe versao="4.00"><infProt><cStat>100</cStat><nProt>135240000000001</nProt><dhRecbto>2024-01-15T10:05:00-03:00</dhRecbto></infProt></protNFe>
        </nfeProc>
        """;

    private static ICommandHandler<AddNotaFiscalEntradaCommand, LnfNotaFiscalEntrada> Handler(IServiceScope scope) =>
        scope.ServiceProvider.GetRequiredService<ICommandHandler<AddNotaFiscalEntradaCommand, LnfNotaFiscalEntrada>>();

    [Fact]
    public async Task Nota_de_emitente_que_nao_e_filial_cadastrada_e_recusada()
    {
        using var scope = _api.Services.CreateScope();

        var erro = await Assert.ThrowsAsync<AppException>(() => Handler(scope).Handle(
            new AddNotaFiscalEntradaCommand { IdBeltaro = 1, IdMelravia = 1, Xml = Nfe("61000000000101", "61000000001", "1") }));

        Assert.Equal("Filial não encontrada!", erro.Message);
    }

    [Fact]
    public async Task Nota_propria_e_gravada_ate_o_procedimento_do_SqlServer_e_a_mesma_chave_nao_entra_de_novo()
    {
        const string filialCnpj = "62000000000101";
        using (var scope = _api.Services.CreateScope())
        {
            var context = scope.ServiceProvider.GetRequiredService<NeoXContext>();
            var pfj = new TbcPfj { CnpjCpf = filialCnpj, CodigoPfj = filialCnpj, IdUf = 35, IdPais = 1058, IdBeltaro = 1, IndicaFilial = true };
            context.Add(new MvdDocumentoSerieFilial
            {
                IdBeltaro = 1,
                Filial = new TbcFilial { TbcFilialPfj = pfj, IdMelravia = 1, IdBeltaro = 1 },
                DocumentoSerie = new MvdDocumentoSerie { CodSerie = "1", DescSerie = "1", IdModeloFiscal = 1055, IdDocumentoTipo = 2011, IdBeltaro = 1 }
            });
            context.SaveChanges();
            // With InMemory the API's NeoXContext is one instance for the whole host; a request
            // starts with nothing tracked, as it does on SQL Server.
            context.ChangeTracker.Clear();
        }

        var comando = new AddNotaFiscalEntradaCommand { IdBeltaro = 1, IdMelravia = 1, Xml = Nfe(filialCnpj, "62000000001", "2") };
        using (var scope = _api.Services.CreateScope())
        {
            // Everything up to the customer-service procedure ran and was saved; the procedure
            // itself needs SQL Server.
            var erro = await Assert.ThrowsAsync<InvalidOperationException>(() => Handler(scope).Handle(comando));
            Assert.Contains("relational database provider", erro.Message);
        }

        using (var scope = _api.Services.CreateScope())
        {
            var context = scope.ServiceProvider.GetRequiredService<NeoXContext>();
            context.ChangeTracker.Clear();
            var nota = context.LnfNotaFiscalEntradas.AsNoTracking()
                .Include(n => n.LnfNotaFiscalItemEntradas).ThenInclude(i => i.LnfNotaFiscalItemEntradaImpostos)
                .Include(n => n.LnfNotaFiscalXmls)
                .Single(n => n.CnpjEmissor == filialCnpj);
            var item = Assert.Single(nota.LnfNotaFiscalItemEntradas);
            Assert.Equal(3, item.LnfNotaFiscalItemEntradaImpostos.Count);
            // ICMS 18.00 + PIS 1.65 + COFINS 7.60.
            Assert.Equal(27.25m, item.ValorImpostoApuracao);
            Assert.Equal(1.5m, item.PesoLiquido);
            Assert.Equal(2m, item.PesoBruto);
            Assert.Single(nota.LnfNotaFiscalXmls);

            var erro = await Assert.ThrowsAsync<AppException>(() => Handler(scope).Handle(comando));
            Assert.Equal("Essa Nota de Entrada já existe.", erro.Message);
        }
    }
}

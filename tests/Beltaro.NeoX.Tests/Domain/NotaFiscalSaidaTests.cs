/*
 * Tests the import of outbound NF-e XML through the addNotaFiscalSaida mutation, and the
 * notaFiscalRomaneio query, against one API fixture shared by the class. Tests seed rows with
 * Grava and import XML built by the statically imported Nfe helper. They then open a new scope and
 * query NeoXContext for what was written. The import ends with a "relational database provider"
 * error, so each import test asserts that error first and then checks the rows already saved. Each
 * test uses its own CNPJ and ids so that rows left by the other tests never match its queries.
 */
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Beltaro.NeoX.Tests.Api;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using static Beltaro.NeoX.Tests.Domain.EntradaHandlerTests;

namespace Beltaro.NeoX.Tests.Domain;

// The import ends in IAtendimentoRepository.ExecProcGeraAtendimentoNota (EXEC LX_FIN.FIN_GERA_ATENDIMENTO_NOTA),
// a SQL Server stored procedure, so the InMemory provider can't run it to the end.
public class NotaFiscalSaidaTests : IClassFixture<NeoXApiFactory>
{
    /// <summary>
    /// Shared by every test of the class, so rows seeded by one test stay visible to the others.
    /// </summary>
    private readonly NeoXApiFactory _api;

    public NotaFiscalSaidaTests(NeoXApiFactory api) => _api = api;

    [Fact]
    public async Task O_emissor_que_nao_e_pessoa_cadastrada_recusa_a_nota_como_filial_nao_encontrada()
    {
        // No Filial is seeded for this CNPJ, so the issuer lookup fails and the message quotes the
        // CNPJ.
        var semFilial = await Importa(_api, "addNotaFiscalSaida", Nfe("65000000000101", "65000000001", "1"));

        Assert.Equal("Filial não encontrada. Cnpj: 65000000000101.", (string?)semFilial["errors"]![0]!["message"]);
    }

    [Fact]
    public async Task A_nota_gravada_com_seus_passos_volta_pelo_notaFiscalSaida()
    {
        const string filialCnpj = "66000000000101";
        // The rows the items refer to: the unit of uCom, the purpose of finalidade 4 and the taxes.
        _api.Grava(Filial(filialCnpj),
            new TbcUnidadeMedida { IdUnidadeMedida = 66, NomeUnidade = "UN", NomeUnidadePlural = "UN", SimboloUnidade = "UN" },
            new LcfFinalidade { IdFinalidade = 990, DescFinalidade = "DEVOLUCAO" },
            new LcfImposto { IdImposto = 10, CodImposto = "ICMS", DescImposto = "ICMS" },
            new LcfImposto { IdImposto = 50, CodImposto = "PIS", DescImposto = "PIS" },
            new LcfImposto { IdImposto = 60, CodImposto = "COFINS", DescImposto = "COFINS" });

        var gravada = await Importa(_api, "addNotaFiscalSaida", Nfe(filialCnpj, "66000000001", "1"));

        // This error shows the import reached its last step; the checks below read what it had
        // already saved.
        Assert.Contains("relational database provider", (string?)gravada["errors"]![0]!["message"]);
        using var scope = _api.Services.CreateScope();
        // The note is found by its issuer's CNPJ; the Includes load the payments, referenced
        // coupons, XML rows and the carrier with its person row.
        var nota = scope.ServiceProvider.GetRequiredService<NeoXContext>().LnfNotaFiscalSaidas.AsNoTracking()
            .Include(n => n.LnfNotaFiscalPagamentos).Include(n => n.LnfNotaFiscalCupomReferenciados).Include(n => n.LnfNotaFiscalXmls)
            .Include(n => n.TbcTransportadora).ThenInclude(t => t.TbcPfj)
            .Single(n => n.TbcPfjEmissor.CnpjCpf == filialCnpj);
        // The imported XML must yield exactly one row of each kind.
        Assert.Equal((1, 1, 1), (nota.LnfNotaFiscalPagamentos.Count, nota.LnfNotaFiscalCupomReferenciados.Count, nota.LnfNotaFiscalXmls.Count));
        Assert.Equal("66000000000199", nota.TbcTransportadora.TbcPfj.CnpjCpf);
        // Reads the saved items back through GraphQL with a token, each item with the values of
        // its taxes.
        var lida = await NeoXApiFactory.GraphQl(_api.ClienteComToken(),
            $"{{ notaFiscalSaida(input:{{idNotaFiscalSaida:{nota.IdNotaFiscalSaida}}}) {{ lnfNotaFiscalItemSaidas {{ codItemFiscal lnfNotaFiscalItemSaidaImpostos {{ valorImposto }} }} }} }}");
        // Compared as exact JSON text, so item order, tax order within each item and the two
        // decimal places all count.
        Assert.Equal("""[{"lnfNotaFiscalItemSaidas":[{"codItemFiscal":"001","lnfNotaFiscalItemSaidaImpostos":[{"valorImposto":18.00},{"valorImposto":1.65},{"valorImposto":7.60}]},{"codItemFiscal":"002","lnfNotaFiscalItemSaidaImpostos":[{"valorImposto":9.00},{"valorImposto":0.83},{"valorImposto":3.80}]}]}]""",
            lida["data"]!["notaFiscalSaida"]!.ToJsonString());
    }

    [Fact]
    public async Task O_romaneio_volta_com_sua_nota_de_saida_pelo_notaFiscalRomaneio()
    {
        // A note with no sale, whose issuer and recipient are persons made just for it; it sets no
        // IdOperacaoFinalidade, unlike the note in the integration test below.
        var nota = new LnfNotaFiscalSaida { IdNotaFiscalSaida = 6701, NfNumero = 67, NfSerie = "1", LxStatusNfe = 8, IdBeltaro = 1,
            TbcPfjEmissor = new TbcPfj { CnpjCpf = "67000000000101", CodigoPfj = "E67", IdBeltaro = 1 },
            TbcPfjDestinatario = new TbcPfj { CnpjCpf = "67000000001", CodigoPfj = "D67", IdBeltaro = 1 } };
        var unidade = new TbcUnidadeMedida { IdUnidadeMedida = 67, NomeUnidade = "UN", NomeUnidadePlural = "UN", SimboloUnidade = "UN" };
        var imposto = new LcfImposto { IdImposto = 67, CodImposto = "ICMS", DescImposto = "ICMS" };
        // Two items, 001 and 002, share one unit row and one tax row, and each gets a single tax
        // entry.
        foreach (var n in new[] { 1, 2 })
            nota.LnfNotaFiscalItemSaidas.Add(new LnfNotaFiscalItemSaida { ItemSequencia = n, CodItemFiscal = $"00{n}", DescItemFiscal = "PRODUTO", TbcUnidadeMedida = unidade,
                LnfNotaFiscalItemSaidaImpostos = { new LnfNotaFiscalItemSaidaImposto { LcfImposto = imposto } } });
        // StkRomaneioNf ties romaneio 67 to the note through ExIdNotaFiscalSaida 6701.
        _api.Grava(nota, new StkRomaneio { IdStkRomaneio = 67, NumeroRomaneio = 670, IdBeltaro = 1 },
            new StkRomaneioNf { IdStkRomaneio = 67, ExIdNotaFiscalSaida = 6701, IdBeltaro = 1 });

        // The note has no sale: it is kept only when the filter asks for notes without one.
        var semAtendimento = await NeoXApiFactory.GraphQl(_api.ClienteComToken(), """
            { notaFiscalRomaneio(input:{idStkRomaneio:67,filtraNotaFiscalComAtendimento:true})
              { tipoNotaFiscal lnfNotaFiscalSaida { numeroRomaneio lnfNotaFiscalItemSaidas { codItemFiscal } } } }
            """);
        // With the filter off, the same romaneio finds no note, so the query answers with an
        // error.
        var comAtendimento = await NeoXApiFactory.GraphQl(_api.ClienteComToken(),
            "{ notaFiscalRomaneio(input:{idStkRomaneio:67,filtraNotaFiscalComAtendimento:false}) { tipoNotaFiscal } }");

        // The note comes back with romaneio number 670 and both items, in the order 001 then 002.
        Assert.Equal("""[{"tipoNotaFiscal":"NotaFiscalSaida","lnfNotaFiscalSaida":{"numeroRomaneio":670,"lnfNotaFiscalItemSaidas":[{"codItemFiscal":"001"},{"codItemFiscal":"002"}]}}]""",
            semAtendimento["data"]!["notaFiscalRomaneio"]!.ToJsonString());
        Assert.Contains("Romaneio sem nota fiscal", (string?)comAtendimento["errors"]![0]!["message"]);
    }

    [Fact]
    public async Task Cada_nota_referenciada_no_xml_fica_gravada()
    {
        const string filialCnpj = "68000000000101";
        _api.Grava(Filial(filialCnpj));
        // Builds a 44-digit access key; keys differ only in the two digits passed as n.
        static string Chave(string n) => $"35240168000000000199550010000000{n}1000012345";
        // Swaps the ECF coupon reference built by Nfe for two references to NF-e keys.
        var xml = Nfe(filialCnpj, "68000000001", "1").Replace("<NFref><refECF><mod>2D</mod><nECF>001</nECF><nCOO>000123</nCOO></refECF></NFref>",
            $"<NFref><refNFe>{Chave("11")}</refNFe></NFref><NFref><refNFe>{Chave("12")}</refNFe></NFref>");

        var gravada = await Importa(_api, "addNotaFiscalSaida", xml);

        Assert.Contains("relational database provider", (string?)gravada["errors"]![0]!["message"]);
        using var scope = _api.Services.CreateScope();
        // Both keys must be saved as related notes, and sorting makes the check independent of
        // save order. The CNPJ in the filter is the one written inside each key.
        Assert.Equal([Chave("11"), Chave("12")], scope.ServiceProvider.GetRequiredService<NeoXContext>().LnfNotaFiscalRelacionados
            .Where(r => r.CnpjEmitenteNf == "68000000000199").Select(r => r.ChaveAcessoNf).OrderBy(c => c).ToList());
    }

    [Fact]
    public async Task O_icms_com_fcp_grava_o_registro_do_fcp_e_o_do_icms()
    {
        const string filialCnpj = "73000000000101";
        _api.Grava(Filial(filialCnpj), new TbcUnidadeMedida { IdUnidadeMedida = 73, NomeUnidade = "UN", NomeUnidadePlural = "UN", SimboloUnidade = "UN" });
        // Adds an FCP rate and an FCP value of 2.00 right after the item's ICMS value.
        var xml = Nfe(filialCnpj, "73000000001", "1").Replace("<vICMS>18.00</vICMS>", "<vICMS>18.00</vICMS><pFCP>2.00</pFCP><vFCP>2.00</vFCP>");

        var gravada = await Importa(_api, "addNotaFiscalSaida", xml);

        Assert.Contains("relational database provider", (string?)gravada["errors"]![0]!["message"]);
        using var scope = _api.Services.CreateScope();
        // IdImposto below 50 leaves out ids 50 and up, such as the PIS and COFINS rows seeded
        // elsewhere in this class.
        var impostos = scope.ServiceProvider.GetRequiredService<NeoXContext>().LnfNotaFiscalItemSaidaImpostos.AsNoTracking()
            .Where(i => i.IdNotaFiscalItemSaidaNavigation.ItemSequencia == 1 && i.IdNotaFiscalItemSaidaNavigation.LnfNotaFiscalSaida.TbcPfjEmissor.CnpjCpf == filialCnpj && i.IdImposto < 50)
            .OrderBy(i => i.IdImposto).AsEnumerable().Select(i => (i.IdImposto, i.ValorImposto)).ToList();
        // Two rows: id 9 holds the FCP value 2.00 and id 10 the ICMS value 18.00.
        Assert.Equal([((short)9, (decimal?)2.00m), (10, 18.00m)], impostos);
    }

    [Fact]
    public async Task O_imposto_de_importacao_grava_base_e_valor_no_registro()
    {
        const string filialCnpj = "74000000000101";
        _api.Grava(Filial(filialCnpj), new TbcUnidadeMedida { IdUnidadeMedida = 74, NomeUnidade = "UN", NomeUnidadePlural = "UN", SimboloUnidade = "UN" },
            new LcfImposto { IdImposto = 74, CodImposto = "II", DescImposto = "II", CodImpostoXml = "II" },
            new LcfImposto { IdImposto = 75, CodImposto = "IOF", DescImposto = "IOF", CodImpostoXml = "IOF" });
        // Adds an import-tax group after the ICMS group, with base 100.00 and tax 10.00.
        var xml = Nfe(filialCnpj, "74000000001", "1").Replace("</ICMS>", "</ICMS><II><vBC>100.00</vBC><vDespAdu>0.00</vDespAdu><vII>10.00</vII><vIOF>0.00</vIOF></II>");

        var gravada = await Importa(_api, "addNotaFiscalSaida", xml);

        Assert.Contains("relational database provider", (string?)gravada["errors"]![0]!["message"]);
        using var scope = _api.Services.CreateScope();
        var ii = scope.ServiceProvider.GetRequiredService<NeoXContext>().LnfNotaFiscalItemSaidaImpostos.AsNoTracking()
            .Single(i => i.IdImposto == 74 && i.IdNotaFiscalItemSaidaNavigation.ItemSequencia == 1 && i.IdNotaFiscalItemSaidaNavigation.LnfNotaFiscalSaida.TbcPfjEmissor.CnpjCpf == filialCnpj);
        // The base and value of row 74 come from the vBC and vII of that group.
        Assert.Equal((100.00m, 10.00m), (ii.ValorBaseImposto, ii.ValorImposto));
    }

    [Fact]
    public async Task O_xml_que_se_declara_utf16_e_lido()
    {
        // Prepends a declaration naming utf-16 to a .NET string; the error shows the XML was still
        // parsed as far as the filial lookup.
        var resposta = await Importa(_api, "addNotaFiscalSaida", """<?xml version="1.0" encoding="utf-16"?>""" + Nfe("69000000000101", "69000000001", "1"));

        Assert.EndsWith("Cnpj: 69000000000101.", (string?)resposta["errors"]![0]!["message"]);
    }

    [Fact]
    public async Task A_nota_de_integracao_nao_volta_pelo_notaFiscalRomaneio()
    {
        // IdOperacaoFinalidade 2300462 marks a note made by the integration only.
        var nota = new LnfNotaFiscalSaida { IdNotaFiscalSaida = 7201, NfNumero = 72, NfSerie = "1", LxStatusNfe = 8, IdBeltaro = 1, IdOperacaoFinalidade = 2300462,
            TbcPfjEmissor = new TbcPfj { CnpjCpf = "72000000000101", CodigoPfj = "E72", IdBeltaro = 1 },
            TbcPfjDestinatario = new TbcPfj { CnpjCpf = "72000000001", CodigoPfj = "D72", IdBeltaro = 1 } };
        // The same romaneio link as in the romaneio test, now to a note marked as made by the
        // integration.
        _api.Grava(nota, new StkRomaneio { IdStkRomaneio = 72, NumeroRomaneio = 720, IdBeltaro = 1 },
            new StkRomaneioNf { IdStkRomaneio = 72, ExIdNotaFiscalSaida = 7201, IdBeltaro = 1 });

        var lida = await NeoXApiFactory.GraphQl(_api.ClienteComToken(),
            "{ notaFiscalRomaneio(input:{idStkRomaneio:72,filtraNotaFiscalComAtendimento:true}) { tipoNotaFiscal } }");

        // The filter is set as in the romaneio test, which kept its note, yet this note is still
        // left out.
        Assert.Contains("Romaneio sem nota fiscal", (string?)lida["errors"]?[0]?["message"]);
    }
}

/*
 * Runs MapearLojaNotaFiscal on outbound invoice views with one item each and checks how coded
 * fields and an item's price come out on the store invoice command. Both tests pass null for the
 * two further arguments.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter;

namespace Beltaro.ActiveSync.Tests;

public class MapeamentoLojaNotaFiscalTests
{
    [Fact]
    public void Codigos_da_nota_passam_pelas_tabelas_do_EnumProfile()
    {
        // Status ErroSchema, purpose Devolução and type NotaFiscalEntrada are the inputs behind
        // the three values asserted below.
        var nota = new LnfNotaFiscalSaidaView
        {
            ValorTotalNf = 100,
            TbcPfjEmissor = new TbcPfjView { CodigoPfj = "LOJA01" },
            TbcPfjDestinatario = new TbcPfjView { CodigoPfj = "CLIENTE01 " },
            LxStatusNfe = new LxStatusNfe { Codigo = StatusNfe.ErroSchema },
            LxFinalidadeEmissaoNf = new LxFinalidadeEmissaoNf { Codigo = FinalidadeEmissaoNf.Devolução },
            LxModalidadeFrete = new LxModalidadeFrete { Codigo = ModalidadeFrete.SemOcorrenciaDeTransporte },
            LxIndicadorPresenca = new LxIndicadorPresenca { Codigo = IndicadorPresenca.OperacaoPresencial },
            LxTipoNotaFiscal = new LxTipoNotaFiscal { Codigo = TipoNotaFiscal.NotaFiscalEntrada, Descricao = "Entrada" },
            LnfNotaFiscalItemSaidas =
            [
                new LnfNotaFiscalItemSaidaView
                {
                    // The item gets empty CFOP and fiscal classification views and no taxes;
                    // nothing about them is asserted.
                    ItemSequencia = 1, QtdeItem = 1, ValorItem = 100, LcfCfop = new LcfCfopView(), LcfClassifFiscal = new LcfClassifFiscalView(),
                    LnfNotaFiscalItemSaidaImpostos = []
                }
            ]
        };

        // Recebimento is expected true for this note, whose type is NotaFiscalEntrada; the status
        // and purpose texts come from the paired codes.
        var comando = MapeamentoLojaNotaFiscal.MapearLojaNotaFiscal(nota, null, null);

        // ErroSchema and Devolucao are paired in the tables.
        Assert.Equal(("Rejeitado", "DEVOLUCAO_RETORNO", true), (comando.StatusNfe, comando.FinEmissaoNfe, comando.Recebimento));
    }

    [Fact]
    public void Item_com_meia_unidade_tem_preco_unitario_pela_quantidade()
    {
        var nota = new LnfNotaFiscalSaidaView
        {
            ValorTotalNf = 100,
            TbcPfjEmissor = new TbcPfjView { CodigoPfj = "LOJA01" },
            TbcPfjDestinatario = new TbcPfjView { CodigoPfj = "CLIENTE01" },
            LxStatusNfe = new LxStatusNfe { Codigo = StatusNfe.Autorizado },
            LxFinalidadeEmissaoNf = new LxFinalidadeEmissaoNf { Codigo = FinalidadeEmissaoNf.Normal },
            LxModalidadeFrete = new LxModalidadeFrete { Codigo = ModalidadeFrete.SemOcorrenciaDeTransporte },
            LxIndicadorPresenca = new LxIndicadorPresenca { Codigo = IndicadorPresenca.OperacaoPresencial },
            LxTipoNotaFiscal = new LxTipoNotaFiscal { Codigo = TipoNotaFiscal.NotaFiscalSaida },
            LnfNotaFiscalItemSaidas =
            [
                new LnfNotaFiscalItemSaidaView
                {
                    // Quantity 0.5 with item value 100 gives the asserted unit price 200, that is
                    // 100 / 0.5.
                    ItemSequencia = 1, QtdeItem = 0.5m, ValorItem = 100, LcfCfop = new LcfCfopView(), LcfClassifFiscal = new LcfClassifFiscalView(),
                    LnfNotaFiscalItemSaidaImpostos = []
                }
            ]
        };

        var comando = MapeamentoLojaNotaFiscal.MapearLojaNotaFiscal(nota, null, null);

        // Assert.Single also checks that the command holds exactly one item.
        Assert.Equal(200m, Assert.Single(comando.LojaNotaFiscalItens).PrecoUnitario);
    }
}

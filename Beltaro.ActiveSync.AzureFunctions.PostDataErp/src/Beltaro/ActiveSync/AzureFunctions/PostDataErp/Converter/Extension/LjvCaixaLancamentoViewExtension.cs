/*
 * Maps one cash-register entry view row onto the command that adds a register entry, splitting its
 * single amount into entry, exit or cancelled value by the row's flags.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Extensions;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Extension;

public static class LjvCaixaLancamentoViewExtension
{
    public static AddLojaCaixaLancamentosCommand ToAddLojaCaixaLancamentosCommand(this LjvCaixaLancamentoView ljvCaixaLancamentoView)
    {
        // Revenue and expense both need Cancelado to be exactly false, and no two of the three
        // flags can hold together, so Valor lands in at most one of EntradaCaixa, SaidaCaixa and
        // ValorCancelado. For example, Valor 50 with IndicaSaida true and not cancelled gives
        // SaidaCaixa 50, EntradaCaixa 0 and ValorCancelado 0.
        var isReceita = ljvCaixaLancamentoView.Cancelado == false && ljvCaixaLancamentoView.IndicaSaida == false;
        var isDespesa = ljvCaixaLancamentoView.Cancelado == false && ljvCaixaLancamentoView.IndicaSaida == true;
        var isCancelado = ljvCaixaLancamentoView.Cancelado == true;

        // A missing Valor counts as 0. A missing entry time leaves Data at its type's default
        // while Digitacao stays null. The cancel time is sent only for cancelled rows, and the
        // cancel reason is always null.
        return new AddLojaCaixaLancamentosCommand
        {
            Terminal = ljvCaixaLancamentoView.CodTerminal.TrimEnd(),
            CodigoFilial = ljvCaixaLancamentoView.CodigoFilial.TrimEnd(),
            Data = ljvCaixaLancamentoView.DataHoraLancamento ?? default,
            Digitacao = ljvCaixaLancamentoView.DataHoraLancamento,
            CaixaVendedor = ljvCaixaLancamentoView.CodVendedor,
            EntradaCaixa = (isReceita) ? ljvCaixaLancamentoView.Valor ?? 0 : 0,
            SaidaCaixa = isDespesa ? ljvCaixaLancamentoView.Valor ?? 0 : 0,
            Historico = ljvCaixaLancamentoView.Historico,
            TipoLancamentoCaixa =  ljvCaixaLancamentoView.IdIntegracaoExterno.TrimEndIfNotNull(),
            ValorCancelado = isCancelado ? ljvCaixaLancamentoView.Valor ?? 0 : 0,
            PeriodoFechamento = ljvCaixaLancamentoView.Periodo.ToString().PadLeft(2, '0'),
            MotivoCancelamento = null,
            DataHoraCancelamento = isCancelado ? ljvCaixaLancamentoView.DataHoraCancelamento : null,
            Coo = ljvCaixaLancamentoView.Coo.ToString(),
            IdEquipamento = ljvCaixaLancamentoView.NumeroSerie,
            IdCaixaLancamento = ljvCaixaLancamentoView.IdCaixaLancamento
        };
    }
}

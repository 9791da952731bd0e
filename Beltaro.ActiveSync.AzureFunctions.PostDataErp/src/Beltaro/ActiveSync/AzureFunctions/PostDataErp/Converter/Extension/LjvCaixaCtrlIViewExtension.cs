/*
 * Maps a cash-register control view row onto the command that adds a register control record,
 * copying the identifier and both opening and closing timestamps as they are.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Extensions;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Extension;

public static class LjvCaixaCtrlIViewExtension
{
    public static AddLojaCaixaLancamentosCtrlCommand ToAddLojaCaixaLancamentosCtrlCommand(this LjvCaixaCtrlIView ljvCaixaCtrlIView)
    {
        // Terminal, branch and seller codes lose trailing padding, so each must be non-null.
        // Periodo is left-padded to two digits, so 3 becomes "03" while 12 or 123 pass unchanged.
        return new AddLojaCaixaLancamentosCtrlCommand
        {
            Terminal = ljvCaixaCtrlIView.CodTerminal.TrimEnd(),
            CodigoFilial = ljvCaixaCtrlIView.CodigoFilial.TrimEnd(),
            DataAbertura = ljvCaixaCtrlIView.DataHoraAbertura,
            DataFechamento = ljvCaixaCtrlIView.DataHoraFechamento,
            CaixaVendedor = ljvCaixaCtrlIView.CodVendedor.TrimEnd(),
            PeriodoFechamento = ljvCaixaCtrlIView.Periodo.ToString().PadLeft(2, '0'),
            IdCaixaCtrl = ljvCaixaCtrlIView.IdCaixaCtrl
        };
    }
}

/*
 * Maps the external TipoAtendimento enum onto the ERP TipoAtendimentoEnum through an extension
 * method, called as value.MapearTipoAtendimento().
 */
using NeoXEnumerators = Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum
{
    public static class TipoAtendimentoxtension
    {
        public static TipoAtendimentoEnum MapearTipoAtendimento(this NeoXEnumerators.TipoAtendimento tipoAtendimento)
        {
            switch (tipoAtendimento)
            {
                case NeoXEnumerators.TipoAtendimento.Indefinido: return TipoAtendimentoEnum.INDEFINIDO;
                case NeoXEnumerators.TipoAtendimento.Venda: return TipoAtendimentoEnum.VENDA;
                case NeoXEnumerators.TipoAtendimento.Devolucao: return TipoAtendimentoEnum.DEVOLUCAO;
                // Any value without a case throws a plain Exception that names the value,
                // including an integer cast that matches no member, such as (TipoAtendimento)7, so
                // a new source member needs a case here before it can be mapped.
                default:
                    throw new Exception($"Tipo atendimento {tipoAtendimento} do NeoX, não implementada no DePara!");
            }
        }
    }
}

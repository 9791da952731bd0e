/*
 * A setup row for one economic group and optional network brand. It holds five nullable
 * attribute-definition ids, with no navigations or logic.
 */
namespace Beltaro.NeoX.Entity
{
    public class LjvCargaReshopMercadologico
    {
        #region Campos
        public int IdBeltaro { get; set; }
        public int IdMelravia { get; set; }
        public long IdCargaReshopMercadologico { get; set; }
        public int? IdBandeiraRede { get; set; }
        /// <summary>
        /// The five slots are independent nullable ints; any of them may be left unset.
        /// </summary>
        public int? IdAtributoDefinicao1 { get; set; }
        public int? IdAtributoDefinicao2 { get; set; }
        public int? IdAtributoDefinicao3 { get; set; }
        public int? IdAtributoDefinicao4 { get; set; }
        public int? IdAtributoDefinicao5 { get; set; }
        #endregion

        
    }
}

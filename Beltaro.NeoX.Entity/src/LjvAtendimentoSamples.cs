/*
 * Holds a long id and a number string, with no relationships or logic.
 */
namespace Beltaro.NeoX.Entity
{
    public class LjvAtendimentoSamples
    {
        #region Campos
        public long IdAtendimento { get; set; }
        public string NumeroAtendimento { get; set; }
        #endregion

        
    }
}

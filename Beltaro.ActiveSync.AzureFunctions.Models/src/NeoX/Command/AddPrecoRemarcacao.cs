/*
 * Header of a price markdown, paired with its lines in AddPrecoRemarcacaoCommand. IdLote is a Guid
 * and reads Guid.Empty when unset. DataFimVigencia is the only nullable member, and LxTipoPreco is
 * a byte limited to 0 to 255.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    public class AddPrecoRemarcacao
    {
        public int IdBeltaro { get; set; }
        public int IdMelravia { get; set; }
        public Guid IdLote { get; set; }
        public string CodTabelaPreco { get; set; }
        public string DescTabelaPreco { get; set; }
        public string CodBandeiraRede { get; set; }
        public string SiglaMoeda { get; set; }
        public DateTime? DataFimVigencia { get; set; }
        public string Obs { get; set; }
        public string NomeFilial { get; set; }
        public bool Inativo { get; set; }
        public byte LxTipoPreco { get; set; }
    }
}

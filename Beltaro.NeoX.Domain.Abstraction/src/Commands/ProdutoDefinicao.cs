/*
 * Describes one product attribute and the attribute above it: Definicao, CodAtributo and
 * DescAtributo pair with the Superior-suffixed fields for the parent level. IdLote groups records
 * by a Guid, Versao is a long, and Ordem and IdTipoStatusProduto stay null when not given.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Commands
{
    public class ProdutoDefinicao
    {
        public string Definicao { get; set; }
        public string DefinicaoSuperior { get; set; }
        public string CodAtributoSuperior { get; set; }
        public string CodAtributo { get; set; }
        public string DescAtributo { get; set; }
        public string DescAtributoSuperior { get; set; }
        public string DescAtributoResumido { get; set; }
        public bool IndicaAtributoSistema { get; set; }
        public int? IdTipoStatusProduto { get; set; }
        public Guid IdLote { get; set; }
        public int IdIntegracao { get; set; }
        public int IdBeltaro { get; set; }
        public int IdMelravia { get; set; }
        public long Versao { get; set; }
        public int? Ordem { get; set; }
        public string Grade { get; set; }
    }

}

/*
 * One address of a party, listed under TbcPfjView.TbcPfjEnderecos. Here TipoEndereco resolves to
 * the class NeoX.TipoEndereco, not to the enum of the same name, because types in the enclosing
 * namespace take precedence over the file-level using directive. LxTipoEndereco therefore holds a
 * Codigo and a Descricao.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class TbcPfjEnderecoView
    {
        public TipoEndereco LxTipoEndereco { get; set; }
        public string? NomeEndereco { get; set; }
        public LxTipoLogradouro LxTipoLogradouro { get; set; }
        public string? Logradouro { get; set; }
        public string? Numero { get; set; }
        public string? Complemento { get; set; }
        public string? Bairro { get; set; }
        public string? Municipio { get; set; }
        public string? Uf { get; set; }
        public string? Cep { get; set; }
        public short? IdPais { get; set; }
        public string? Pais { get; set; }
    }
}

/*
 * Describes a person or company that invoices use as issuer or recipient and that a carrier can
 * link to. The four Indica flags are independent, so one party can be customer, supplier, carrier
 * and filial at once, and a missing flag reads as false. The party keeps one address inline and
 * can list more in TbcPfjEnderecos.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class TbcPfjView
    {
        public string? CodigoPfj { get; set; }
        public string? Uf { get; set; }
        public string? CnpjCpf { get; set; }
        public bool IndicaClienteLoja { get; set; }
        public bool IndicaFornecedor { get; set; }
        public bool IndicaTransportadora { get; set; }
        public bool IndicaFilial { get; set; }
        public string? RazaoSocialNomeCompleto { get; set; }
        public string? NomeFantasiaApelido { get; set; }
        public string? InscrEstadual { get; set; }
        public string? InscrMunicipal { get; set; }
        public string? InscricaoSuframa { get; set; }
        public short? IdIndicadorFiscalPfj { get; set; }
        public string? Cep { get; set; }
        public LxTipoLogradouro LxTipoLogradouro { get; set; }
        public string? Logradouro { get; set; }
        public string? Numero { get; set; }
        public string? Complemento { get; set; }
        public string? Bairro { get; set; }
        public string? Municipio { get; set; }
        public string? Pais { get; set; }
        public string? DdiFixo { get; set; }
        public string? DddFixo { get; set; }
        public string? FoneFixo { get; set; }
        public string? Ramal { get; set; }
        public string? Email { get; set; }
        /// <summary>
        /// Virtual, so a subclass can override it. Like TbcPfjEnderecos, it has no initializer and
        /// stays null until set.
        /// </summary>
        public virtual GeoMunicipioView GeoMunicipio { get; set; }
        public List<TbcPfjEnderecoView> TbcPfjEnderecos { get; set; }
        public TbcFornecedorView? TbcFornecedor { get; set; }
    }
}

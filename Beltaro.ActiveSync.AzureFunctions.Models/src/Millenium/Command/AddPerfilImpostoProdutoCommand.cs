namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.Command
{
    /// <summary>
    /// Tax profile for a product in one state and branch. Rates and base reductions are decimals, so a
    /// fractional percentage such as 1.65 is held as it is.
    /// </summary>
    public class AddPerfilImpostoProdutoCommand
    {
        public decimal al_icms { get; set; }
        public decimal al_ipi { get; set; }
        public string estado { get; set; }
        public string cod_filial { get; set; }
        public string cst_icms { get; set; }
        public decimal reducao_bases_icms { get; set; }
        public decimal reducao_bases_icms_s { get; set; }
        public decimal taxa_icms_s { get; set; }
        public decimal reducao_base_ipi { get; set; }
        public bool ipi_incide_icms { get; set; }
        public string cst_pis { get; set; }
        public string cst_cofins { get; set; }
        public decimal al_pis { get; set; }
        public decimal al_cofins { get; set; }
        public decimal al_icmss { get; set; }
        public string sit_trib_pis_ent { get; set; }
        public string sit_trib_cofins_ent { get; set; }
        public string sit_trib_pis_sai { get; set; }
        public string sit_trib_cofins_sai { get; set; }
        public decimal fcp { get; set; }
        public decimal fcpst { get; set; }
        public string tipo_empresa_descricao { get; set; }
        public string sit_trib_ipi_sai { get; set; }
        public string sit_trib_ipi_ent { get; set; }
    }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.Command
{
    /// <summary>
    /// Tax profile for a product in one state and branch. Rates and base reductions are ints, so a
    /// fractional percentage cannot be held here without rounding.
    /// </summary>
    public class AddPerfilImpostoProdutoCommand
    {
        public int al_icms { get; set; }
        public int al_ipi { get; set; }
        public string estado { get; set; }
        public string cod_filial { get; set; }
        public string cst_icms { get; set; }
        public int reducao_bases_icms { get; set; }
        public int reducao_bases_icms_s { get; set; }
        public int taxa_icms_s { get; set; }
        public int reducao_base_ipi { get; set; }
        public bool ipi_incide_icms { get; set; }
        public string cst_pis { get; set; }
        public string cst_cofins { get; set; }
        public int al_pis { get; set; }
        public int al_cofins { get; set; }
        public int al_icmss { get; set; }
        public string sit_trib_pis_ent { get; set; }
        public string sit_trib_cofins_ent { get; set; }
        public string sit_trib_pis_sai { get; set; }
        public string sit_trib_cofins_sai { get; set; }
        public int fcp { get; set; }
        public int fcpst { get; set; }
        public string tipo_empresa_descricao { get; set; }
        public string sit_trib_ipi_sai { get; set; }
        public string sit_trib_ipi_ent { get; set; }
    }
}

/*
 * The nested types give the shape of one branch record. An Item joins the branch's party, which
 * owns its own address list, with a list of stores and a list of per-state registrations. The
 * outer class has no members of its own and only groups these type names.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;

/// <summary>
/// Branches as answered by the query: the branch's party, its stores and its state registrations.
/// </summary>
public class TbcFilialRequestQuery
{
    /// <summary>
    /// Its lists have no initializer, so they stay null until something assigns them.
    /// </summary>
    public class Item
    {
        public Tbcfilialpfj tbcFilialPfj { get; set; }
        public List<Ljvloja> ljvLojas { get; set; }
        public List<Tbcfilialiestuf> tbcFilialIestUfs { get; set; }
    }

    /// <summary>
    /// lxPfjFisicaJuridica is 1 for a person.
    /// </summary>
    public class Tbcfilialpfj
    {
        public string cnpjCpf { get; set; }
        public string razaoSocialNomeCompleto { get; set; }
        public string nomeFantasiaApelido { get; set; }
        public string inscrEstadual { get; set; }
        public int lxPfjFisicaJuridica { get; set; }
        public string uf { get; set; }
        public string email { get; set; }
        public string dddFixo { get; set; }
        public string foneFixo { get; set; }
        public string dddCelular { get; set; }
        public string foneCelular { get; set; }
        /// <summary>
        /// Addresses are told apart by lxTipoEndereco. Nothing here stops two addresses from
        /// sharing a type.
        /// </summary>
        public List<Tbcpfjendereco> tbcPfjEnderecos { get; set; }
    }

    /// <summary>
    /// lxTipoEndereco: 1 principal, 2 secondary, 3 billing, 4 delivery.
    /// </summary>
    public class Tbcpfjendereco
    {
        public int lxTipoEndereco { get; set; }
        public string logradouro { get; set; }
        public string numero { get; set; }
        public string complemento { get; set; }
        public string bairro { get; set; }
        public string municipio { get; set; }
        public string uf { get; set; }
        public string cep { get; set; }
        public string pais { get; set; }
        public string obsEndereco { get; set; }
    }

    /// <summary>
    /// Store addresses use their own field names (cidade, descUf, descPais) rather than those of
    /// Tbcpfjendereco.
    /// </summary>
    public class Ljvloja
    {
        public string codLoja { get; set; }
        public string logradouro { get; set; }
        public string numero { get; set; }
        public string complemento { get; set; }
        public string bairro { get; set; }
        public string cidade { get; set; }
        public string descUf { get; set; }
        public string cep { get; set; }
        public string descPais { get; set; }
        public string ddd { get; set; }
        public string telefone { get; set; }
    }

    public class Tbcfilialiestuf
    {
        /// <summary>
        /// This is a numeric state id, unlike the text uf of the party and its addresses, so it
        /// cannot be compared with them directly.
        /// </summary>
        public int idUf { get; set; }
        public string inscrEstadual { get; set; }
    }
}

/*
 * Each Lx-style class pairs an enum Codigo from the Enumerators namespace with a free-text
 * Descricao, so a coded value for parties, addresses, phones, service types and invoice states
 * travels together with its display text. LjvVendedorView is the exception: it holds a seller's
 * code, name and CPF as plain strings. When a source omits Codigo, the property keeps
 * default(enum), the value 0, whether or not the enum declares a member for 0.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LjvVendedorView
    {
        public string? CodVendedor { get; set; }
        public string? NomeVendedor { get; set; }
        public string? Cpf { get; set; }
    }

    public class LxTipoLogradouro
    {
        public TipoLogradouro Codigo { get; set; }
        public string? Descricao { get; set; }
    }

    public class LxFinalidadeEmissaoNf
    {
        public FinalidadeEmissaoNf Codigo { get; set; }
        public string? Descricao { get; set; }
    }

    public class LxTipoNotaFiscal
    {
        public TipoNotaFiscal Codigo { get; set; }
        public string? Descricao { get; set; }
    }

    public class LxStatusNf
    {
        public StatusNf Codigo { get; set; }
        public string? Descricao { get; set; }
    }

    public class LxStatusAtendimento
    {
        public StatusAtendimento Codigo { get; set; }
        public string? Descricao { get; set; }
    }

    public class LxStatusNfe
    {
        public StatusNfe Codigo { get; set; }
        public string? Descricao { get; set; }
    }

    public class LxTipoEmissao
    {
        public TipoEmissao Codigo { get; set; }
        public string? Descricao { get; set; }
    }

    public class LxIndicadorPresenca
    {
        public IndicadorPresenca Codigo { get; set; }
        public string? Descricao { get; set; }
    }

    public class LxModalidadeFrete
    {
        public ModalidadeFrete Codigo { get; set; }
        public string? Descricao { get; set; }
    }

    /// <summary>
    /// Shares its name with the enum Enumerators.TipoEndereco. Inside this namespace the bare name
    /// TipoEndereco resolves to this class, not to the enum, so the property below has to qualify
    /// the enum, and TbcPfjEnderecoView.LxTipoEndereco gets this class.
    /// </summary>
    public class TipoEndereco
    {
        public Enumerators.TipoEndereco Codigo { get; set; }
        public string? Descricao { get; set; }
    }

    /// <summary>
    /// The same shadowing applies here and to LxSexo and LxEstadoCivil, so each enum needs the
    /// Enumerators prefix.
    /// </summary>
    public class TipoTelefone
    {
        public Enumerators.TipoTelefone Codigo { get; set; }
        public string? Descricao { get; set; }
    }

    public class LxTipoAtendimento
    {
        public TipoAtendimento Codigo { get; set; }
        public string? Descricao { get; set; }
    }

    public class LxSexo
    {
        public Enumerators.LxSexo Codigo { get; set; }
        public string? Descricao { get; set; }
    }

    public class LxEstadoCivil
    {
        public Enumerators.LxEstadoCivil Codigo { get; set; }
        public string? Descricao { get; set; }
    }
}

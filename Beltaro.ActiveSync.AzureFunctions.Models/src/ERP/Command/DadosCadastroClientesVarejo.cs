/*
 * Registration and credit details of a retail customer, held by
 * ClientesVarejoCommand.DadosCadastroClientesVarejo. Every value type here is nullable, so a field
 * left out stays null instead of taking 0, false or DateTime.MinValue, and a consumer can tell
 * unset from zero.
 */
using System;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;

public class DadosCadastroClientesVarejo
{
    public DateTime? Cadastramento { get; set; }

    public DateTime? Aniversario { get; set; }

    public byte? EstadoCivil { get; set; }

    public string Sexo { get; set; }

    public string TipoTelefone { get; set; }

    public string Ddi { get; set; }

    public string Ddd { get; set; }

    public string Telefone { get; set; }

    public string Ramal { get; set; }

    public string Fax { get; set; }

    public string DddCelular { get; set; }

    public string Celular { get; set; }

    public string Email { get; set; }

    /// <summary>
    /// LimiteCredito and LimiteCreditoTotal are independent; nothing here ties one to the other.
    /// </summary>
    public decimal? LimiteCredito { get; set; }

    public decimal? LimiteCreditoTotal { get; set; }

    public bool? SemCredito { get; set; }

    public string Obs { get; set; }

    public DateTime? UltimaCompra { get; set; }

    public short? NaoConsultaCheque { get; set; }

    public string CartaoAfinidade { get; set; }

    public string NomeFamilia { get; set; }

    public string Senha { get; set; }

    public string LembreteSenha { get; set; }

    public string Profissao { get; set; }

    public string Vendedor { get; set; }

    public string Apelido { get; set; }

    public string CodigoContato { get; set; }

    public string NomeMae { get; set; }

    /// <summary>
    /// EnviadoSerasa is an int? while EnviadoSpc is a bool?; both pass through as they are, with
    /// nothing here converting between them.
    /// </summary>
    public int? EnviadoSerasa { get; set; }

    public bool? EnviadoSpc { get; set; }

    public int? CheckSumOrigem { get; set; }

    public int? IdAcaoCampanha { get; set; }

    public int? IdCrmPfj { get; set; }

    public string CodigoSite { get; set; }

}

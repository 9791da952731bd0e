/*
 * Pairs payment attributes before and after an alteration: each plain field has a matching ...Novo
 * field, and MotivoAlteracao holds the reason text.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models.Atendimento;

public class LjvAtendimentoPgtoAlteracaoView
{
    public int IdAtendimentoPgtoAlteracao { get; set; }
    public string? TipoPgto { get; set; }
    public string? TipoPgtoNovo { get; set; }
    public long? IdAtendimentoPgto { get; set; }
    public string? CodigoAdministradora { get; set; }
    public string? CodigoAdministradoraNovo { get; set; }
    public decimal? Valor { get; set; }
    public decimal? ValorNovo { get; set; }
    public string? NumeroTitulo { get; set; }
    public string? NumeroTituloNovo { get; set; }
    /// <summary>
    /// Vencimento, CpfCnpj and the bank and cheque fields have no ...Novo counterpart, so only one
    /// value is kept for them.
    /// </summary>
    public DateTime? Vencimento { get; set; }
    public short? ParcelasCartao { get; set; }
    public short? ParcelasCartaoNovo { get; set; }
    public string? CpfCnpj { get; set; }
    public string? Banco { get; set; }
    public string? Agencia { get; set; }
    public string? ContaCorrente { get; set; }
    public string? ChequeDigito { get; set; }
    public string? NsuTef { get; set; }
    public string? NsuTefNovo { get; set; }
    public string? MotivoAlteracao { get; set; }
    /// <summary>
    /// Parcela and the id are the only non-nullable fields, so Parcela reads as 0 when unset.
    /// </summary>
    public int Parcela { get; set; }
}

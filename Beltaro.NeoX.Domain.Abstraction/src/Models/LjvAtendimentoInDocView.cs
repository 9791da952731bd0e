using Beltaro.NeoX.Domain.Abstraction.Enumerators;

namespace Beltaro.NeoX.Domain.Abstraction.Models;

/// <summary>
/// Short sale summary embedded in a fiscal document view.
/// </summary>
public class LjvAtendimentoInDocView
{
    public LjvAtendimentoInDocView()
    {
        // Enum wrappers start at their undefined (zero) members, and the store and branch start as empty views.
        LxTipoAtendimento = new(TipoAtendimento.INDEFINIDO);
        LxStatusAtendimento = new(StatusAtendimento.Indefinido);
        LxTipoFiscal = new(TipoFiscal.Indefinido);
        LjvLoja = new();
        TbcFilial = new();
    }

    public int IdBeltaro { get; set; }
    /// <summary>
    /// IdMelravia is a separate id from IdBeltaro; both are carried through as they are.
    /// </summary>
    public int IdMelravia { get; set; }
    public long IdAtendimento { get; set; }
    public string NumeroAtendimento { get; set; }
    public decimal? ValorDescontoSubtotal { get; set; }
    public decimal? ValorAcrescimoSubtotal { get; set; }
    public decimal? QtdeMercadoriaServico { get; set; }
    public decimal? ValorImpostoAgregado { get; set; }
    public decimal? ValorMercadoriaServico { get; set; }
    public decimal? ValorTotal { get; set; }
    public DateTime? HoraInicio { get; set; }
    public DateTime? HoraFim { get; set; }
    public string CpfCnpj { get; set; }
    public LxEnum<TipoAtendimento> LxTipoAtendimento { get; set; }
    public LxEnum<StatusAtendimento> LxStatusAtendimento { get; set; }
    public LxEnum<TipoFiscal> LxTipoFiscal { get; set; }
    public LjvLojaView LjvLoja { get; set; }
    public TbcFilialView TbcFilial { get; set; }
}

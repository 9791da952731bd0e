/*
 * Query for items in transit to one branch. Only Filial is required; every other filter is
 * optional and nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class LojaConsultaTransitoQuery : BaseQuery
{
    /// <summary>
    /// RequiredAttribute rejects null, and by default also rejects empty or whitespace-only
    /// strings, with this message.
    /// </summary>
    [Required(ErrorMessage = "O campo 'Filial' é obrigatório.")]
    public string Filial { get; set; }

    public string FilialCNPJ { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public short? EntradaEncerrada { get; set; }

    public bool? EntradaConferida { get; set; }

    public string ChaveNFE { get; set; }
}

/*
 * Monitoring filter by store code and emission date range, with Pagina and Registros inherited
 * from BaseQueryPagination.
 */
using System.ComponentModel.DataAnnotations;

namespace Beltaro.NeoX.Domain.Abstraction.Queries;

public class AtendimentoMonitoriaRequestQuery : BaseQueryPagination
{
    public string CodLoja { get; set; }
    public DateTime DataEmissaoInicio { get; set; }
    public DateTime DataEmissaoFim { get; set; }
}

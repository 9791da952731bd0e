/*
 * Adds VersaoMin and VersaoMax (both longs, 0 by default), a price table, a branch and a nullable
 * RedeLojas to the inherited ids. IdLote is a non-nullable Guid.
 */
using System;

namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetPrecosRemarcacaoQuery : RedeLojasBase
{
    public long VersaoMin { get; set; }
    public long VersaoMax { get; set; }
    public string CodigoTabPreco { get; set; }
    public string Filial { get; set; }
    public int? RedeLojas { get; set; }
    public Guid IdLote { get; set; }
}

/*
 * Change-track batch item identified by its kit code. The code is serialized as "codKitProduto"
 * and is also returned as the overridden Id.
 */
using System.Text.Json.Serialization;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;

namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class KitProdutoChangeTrack : LoteIntegracao
{
    [JsonPropertyName("codKitProduto")]
    public string CodKitProduto { get; set; }

    public override string Id => this.CodKitProduto;
}

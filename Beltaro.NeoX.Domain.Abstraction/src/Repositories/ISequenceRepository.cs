using Beltaro.NeoX.Domain.Abstraction.Enumerators;

namespace Beltaro.NeoX.Domain.Abstraction.Repositories;

/// <summary>
/// Turns a GUID into a numeric identity for a table.
/// </summary>
public interface ISequenceRepository
{
    /// <summary>
    /// Obtém o próximo IDENTITY real com base em um GUID UUIDv7,
    /// garantindo unicidade e ordenação convergente.
    /// </summary>
    long GetNextSequenceFromGuid(string tableName, Guid uid = default, string columnName = "VALOR_ANTIGO");
}

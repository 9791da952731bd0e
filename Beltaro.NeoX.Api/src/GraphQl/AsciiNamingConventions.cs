using System.Globalization;
using System.Text;
using HotChocolate.Types.Descriptors;

namespace Beltaro.NeoX.Api.GraphQl;

/// <summary>
/// GraphQL names allow only ASCII letters, digits and underscores, while some enum members of the
/// domain carry Portuguese accents (e.g. PendenteDeAutorização, Devolução); the accents are dropped
/// from enum value names so the schema can be built (PENDENTE_DE_AUTORIZACAO, DEVOLUCAO).
/// </summary>
public class AsciiNamingConventions : DefaultNamingConventions
{
    public override string GetEnumValueName(object value)
    {
        var nome = base.GetEnumValueName(value).Normalize(NormalizationForm.FormD);
        var semAcento = new StringBuilder(nome.Length);
        foreach (var c in nome)
        {
            if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
            {
                semAcento.Append(c);
            }
        }

        return semAcento.ToString().Normalize(NormalizationForm.FormC);
    }
}

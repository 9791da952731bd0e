// Stand-in for the AutoMapper.Extensions.EnumMapping package, which is not served at a version that fits AutoMapper 14.
// ConvertUsingEnumMapping makes an enum-to-enum map convert each source value to the destination value with the
// same number, except the values that MapValue pairs with another destination value.
namespace AutoMapper.Extensions.EnumMapping;

public static class EnumMappingExtensions
{
    public static void ConvertUsingEnumMapping<TSource, TDestination>(
        this IMappingExpression<TSource, TDestination> mappingExpression,
        Action<EnumMappingConfiguration<TSource, TDestination>> options)
        where TSource : struct, Enum
        where TDestination : struct, Enum
    {
        var configuracao = new EnumMappingConfiguration<TSource, TDestination>();
        options(configuracao);
        mappingExpression.ConvertUsing((origem, _) => configuracao.Converter(origem));
    }
}

public class EnumMappingConfiguration<TSource, TDestination>
    where TSource : struct, Enum
    where TDestination : struct, Enum
{
    private readonly Dictionary<TSource, TDestination> _valores = new();

    /// <summary>
    /// Pairs one source value with a destination value; a later pairing of the same source value
    /// replaces the earlier one.
    /// </summary>
    public EnumMappingConfiguration<TSource, TDestination> MapValue(TSource origem, TDestination destino)
    {
        _valores[origem] = destino;
        return this;
    }

    internal TDestination Converter(TSource origem)
        => _valores.TryGetValue(origem, out var destino)
            ? destino
            : (TDestination)Enum.ToObject(typeof(TDestination), Convert.ToInt64(origem));
}

// Stand-in for the AutoMapper.Extensions.EnumMapping package, which is not served here.
// ConvertUsingEnumMapping turns the pairs given with MapValue into a converter for the enum map;
// a source value with no pair keeps its numeric value in the destination enum.
namespace AutoMapper.Extensions.EnumMapping;

public static class EnumMappingExtensions
{
    public static void ConvertUsingEnumMapping<TSource, TDestination>(
        this IMappingExpression<TSource, TDestination> mappingExpression,
        Action<EnumMappingExpression<TSource, TDestination>> options)
        where TSource : struct, Enum
        where TDestination : struct, Enum
    {
        var mapping = new EnumMappingExpression<TSource, TDestination>();
        options(mapping);
        var values = mapping.Values;
        mappingExpression.ConvertUsing((source, _) => values.TryGetValue(source, out var destination)
            ? destination
            : (TDestination)Enum.ToObject(typeof(TDestination), Convert.ToInt64(source)));
    }
}

public class EnumMappingExpression<TSource, TDestination>
    where TSource : struct, Enum
    where TDestination : struct, Enum
{
    internal Dictionary<TSource, TDestination> Values { get; } = new();

    public EnumMappingExpression<TSource, TDestination> MapValue(TSource source, TDestination destination)
    {
        Values[source] = destination;
        return this;
    }
}

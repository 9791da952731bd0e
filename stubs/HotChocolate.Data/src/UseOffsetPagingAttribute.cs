// Stand-in for HotChocolate's offset paging (package HotChocolate.Types.OffsetPagination, not served at this line).
// The field gets `skip` and `take` arguments and returns a collection segment of its items, with page info, and with the
// total count when the field sets IncludeTotalCount; the segment type is named after the field, as the package names it.
using System.Collections;
using System.Reflection;
using HotChocolate.Resolvers;
using HotChocolate.Types.Descriptors;

namespace HotChocolate.Types;

public sealed class UseOffsetPagingAttribute : ObjectFieldDescriptorAttribute
{
    public int MaxPageSize { get; set; } = 50;
    public int DefaultPageSize { get; set; } = 10;
    public bool IncludeTotalCount { get; set; }

    protected override void OnConfigure(IDescriptorContext context, IObjectFieldDescriptor descriptor, MemberInfo? member)
    {
        var elementType = ElementType(member is MethodInfo method ? method.ReturnType : ((PropertyInfo)member!).PropertyType);
        var paging = (IOffsetPaging)Activator.CreateInstance(typeof(OffsetPaging<>).MakeGenericType(elementType), MaxPageSize, DefaultPageSize, IncludeTotalCount)!;
        var segmentType = (IOutputType)Activator.CreateInstance(typeof(CollectionSegmentType<>).MakeGenericType(elementType), member!.Name + "CollectionSegment", IncludeTotalCount)!;
        descriptor
            .Argument("skip", a => a.Type<IntType>())
            .Argument("take", a => a.Type<IntType>())
            .Type(segmentType)
            .Use(next => async resolverContext =>
            {
                await next(resolverContext);
                resolverContext.Result = paging.Slice(resolverContext.Result, resolverContext.ArgumentValue<int?>("skip"), resolverContext.ArgumentValue<int?>("take"));
            });
    }

    private static Type ElementType(Type type)
    {
        if (type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(Task<>) || type.GetGenericTypeDefinition() == typeof(ValueTask<>)))
            type = type.GetGenericArguments()[0];
        return type.GetInterfaces().Append(type)
            .First(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))
            .GetGenericArguments()[0];
    }
}

internal interface IOffsetPaging
{
    object? Slice(object? source, int? skip, int? take);
}

internal sealed class OffsetPaging<T>(int maxPageSize, int defaultPageSize, bool includeTotalCount) : IOffsetPaging
{
    public object? Slice(object? source, int? skip, int? take)
    {
        if (source is not IEnumerable<T> items)
            return source;
        var offset = Math.Max(skip ?? 0, 0);
        // A take above MaxPageSize is quietly cut down to it here, while HotChocolate's offset
        // paging rejects such a request with an error.
        var size = Math.Min(take ?? defaultPageSize, maxPageSize);
        var queryable = items as IQueryable<T> ?? items.AsQueryable();
        var page = queryable.Skip(offset).Take(size + 1).ToList();
        var hasNext = page.Count > size;
        if (hasNext)
            page.RemoveAt(size);
        return new CollectionSegment<T>(page, new CollectionSegmentInfo(hasNext, offset > 0), includeTotalCount ? queryable.Count() : 0);
    }
}

public sealed class CollectionSegment<T>(IReadOnlyList<T> items, CollectionSegmentInfo pageInfo, int totalCount)
{
    public IReadOnlyList<T> Items { get; } = items;
    public CollectionSegmentInfo PageInfo { get; } = pageInfo;
    public int TotalCount { get; } = totalCount;
}

public sealed class CollectionSegmentInfo(bool hasNextPage, bool hasPreviousPage)
{
    public bool HasNextPage { get; } = hasNextPage;
    public bool HasPreviousPage { get; } = hasPreviousPage;
}

public sealed class CollectionSegmentType<T>(string name, bool includeTotalCount) : ObjectType<CollectionSegment<T>>
{
    protected override void Configure(IObjectTypeDescriptor<CollectionSegment<T>> descriptor)
    {
        descriptor.Name(name);
        if (!includeTotalCount)
            descriptor.Field(s => s.TotalCount).Ignore();
    }
}

// Stand-in for the HotChocolate.Data package's schema registrations (see DataAttributes.cs).
using HotChocolate.Execution.Configuration;

namespace Microsoft.Extensions.DependencyInjection;

/// <summary>
/// These register nothing, unlike HotChocolate.Data's projection, filtering and sorting.
/// </summary>
public static class DataRequestExecutorBuilderExtensions
{
    public static IRequestExecutorBuilder AddProjections(this IRequestExecutorBuilder builder) => builder;

    public static IRequestExecutorBuilder AddFiltering(this IRequestExecutorBuilder builder) => builder;

    public static IRequestExecutorBuilder AddSorting(this IRequestExecutorBuilder builder) => builder;
}

// Stand-in for the HotChocolate.Data package (projection, filtering, sorting), not served at this line.
// The fields of this project need no `where`/`order` arguments: the attributes and the schema registrations
// keep their call shape and pass the resolver's query through unchanged.
using System.Reflection;
using HotChocolate.Types;
using HotChocolate.Types.Descriptors;

namespace HotChocolate.Data;

public sealed class UseProjectionAttribute : ObjectFieldDescriptorAttribute
{
    protected override void OnConfigure(IDescriptorContext context, IObjectFieldDescriptor descriptor, MemberInfo? member) { }
}

public sealed class UseFilteringAttribute : ObjectFieldDescriptorAttribute
{
    protected override void OnConfigure(IDescriptorContext context, IObjectFieldDescriptor descriptor, MemberInfo? member) { }
}

public sealed class UseSortingAttribute : ObjectFieldDescriptorAttribute
{
    protected override void OnConfigure(IDescriptorContext context, IObjectFieldDescriptor descriptor, MemberInfo? member) { }
}

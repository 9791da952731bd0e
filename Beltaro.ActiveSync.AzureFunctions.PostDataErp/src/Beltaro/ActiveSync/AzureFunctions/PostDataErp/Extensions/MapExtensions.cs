using AutoMapper;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Extensions
{
    public static class MapExtensions
    {
        /// <summary>
        /// Member option that leaves the member to the mapping by name when the source type has a
        /// property of the same name, and ignores it otherwise.
        /// </summary>
        public static Action<IMemberConfigurationExpression<TSource, TDestination, TMember>> IgnoreIfNotFound<TSource, TDestination, TMember>()
        {
            return opt =>
            {
                if (typeof(TSource).GetProperty(opt.DestinationMember.Name) is null)
                    opt.Ignore();
            };
        }
    }
}

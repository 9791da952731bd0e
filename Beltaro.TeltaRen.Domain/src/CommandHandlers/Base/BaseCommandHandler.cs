using Beltaro.TeltaRen.Infrastructure.EntityFramework.Interfaces;

namespace Beltaro.TeltaRen.Domain.CommandHandlers.Base
{
    /// <summary>
    /// Base for command handlers; subclasses reach the data layer through this field.
    /// </summary>
    public class BaseCommandHandler
    {
        protected readonly IDataModuleErp dataModule;

        public BaseCommandHandler(IDataModuleErp dataModule)
        {
            this.dataModule = dataModule;
        }
    }
}

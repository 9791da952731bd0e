/*
 * Stores a data module and an AutoMapper mapper, given to the constructor, in public readonly
 * fields that derived query handlers share.
 */
using AutoMapper;
using FluentValidation;
using Beltaro.TeltaRen.Infrastructure.EntityFramework.Interfaces;
using System.Linq.Expressions;

namespace Beltaro.TeltaRen.Domain.QueryHandlers.Base
{
    public class BaseQueryHandler
    {
        public readonly IDataModuleErp dataModule;
        public readonly IMapper mapper;
        /// <summary>
        /// Arguments are stored without null checks, so nulls persist.
        /// </summary>
        public BaseQueryHandler(IDataModuleErp dataModule, IMapper mapper) {
            this.dataModule = dataModule;
            this.mapper = mapper;
        }
    }
}

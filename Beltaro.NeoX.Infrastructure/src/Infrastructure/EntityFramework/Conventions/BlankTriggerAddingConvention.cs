/*
 * Declares a trigger for each table that an entity type maps to and that has none yet. It runs
 * once while the EF Core model is finalized. The entity's main table and each of its table mapping
 * fragments are checked separately. A trigger is added only when no declared trigger already has a
 * database name for that table.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Conventions;

public class BlankTriggerAddingConvention : IModelFinalizingConvention
{
    public void ProcessModelFinalizing(
        IConventionModelBuilder modelBuilder,
        IConventionContext<IConventionModelBuilder> context)
    {
        foreach (var entityType in modelBuilder.Metadata.GetEntityTypes())
        {
            var table = StoreObjectIdentifier.Create(entityType, StoreObjectType.Table);
            if (table != null
                && entityType.GetDeclaredTriggers().All(t => t.GetDatabaseName(table.Value) == null))
            {
                // For a table named ORDERS the trigger is named ORDERS_Trigger. Passing
                // fromDataAnnotation false records it as set by convention, so explicit
                // configuration of the same trigger takes precedence.
                entityType.Builder.HasTrigger(table.Value.Name + "_Trigger", fromDataAnnotation: false);
            }

            foreach (var fragment in entityType
                         .GetMappingFragments(StoreObjectType.Table)
                         .Where(fragment => entityType.GetDeclaredTriggers()
                             .All(t => t.GetDatabaseName(fragment.StoreObject) == null)))
            {
                entityType.Builder.HasTrigger(fragment.StoreObject.Name + "_Trigger", fromDataAnnotation: false);
            }
        }
    }
}

/*
 * At model finalization, walks every entity type and registers a trigger named after its table
 * plus "_Trigger", for its main table and for each table mapping fragment. It skips any store
 * object where a trigger declared on that same entity type already yields a database name.
 * Triggers inherited from a base type are not checked.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Conventions;

/// <summary>
/// Convention that adds a placeholder trigger to every table and mapping fragment that has no trigger of its own.
/// </summary>
public class BlankTriggerAddingConvention : IModelFinalizingConvention {
    public void ProcessModelFinalizing(IConventionModelBuilder modelBuilder, IConventionContext<IConventionModelBuilder> context) {
        foreach (var entityType in modelBuilder.Metadata.GetEntityTypes()) {
            var table = StoreObjectIdentifier.Create(entityType, StoreObjectType.Table);
            if (table is not null && entityType.GetDeclaredTriggers().All(t => t.GetDatabaseName(table.Value) == null)) {
                entityType.Builder.HasTrigger(table.Value.Name + "_Trigger");
            }

            // Example: a fragment mapped to OrderDetails gets OrderDetails_Trigger, unless a
            // declared trigger already gives a name for that fragment's store object.
            foreach (var fragment in entityType.GetMappingFragments(StoreObjectType.Table).Where(fragment => entityType.GetDeclaredTriggers().All(t => t.GetDatabaseName(fragment.StoreObject) == null))) {
                entityType.Builder.HasTrigger(fragment.StoreObject.Name + "_Trigger");
            }
        }
    }
}

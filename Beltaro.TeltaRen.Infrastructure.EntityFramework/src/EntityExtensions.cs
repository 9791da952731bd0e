/*
 * Saves a detached object graph into an EF Core context by looking up each entity's stored row by
 * primary key. A found row is attached with only its changed columns flagged, and a missing one is
 * added for insert. Merge builds the key predicate with CreateWhere, loads the stored row through
 * FindEntity and compares columns with SetModified. Each child on a navigation, single or in a
 * collection, then goes back through Merge via GenericMerge, sharing one visited list. The
 * caller's later SaveChanges performs the writes.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.TeltaRen.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Metadata;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework
{
    public static class EntityExtensions
    {

        /// <summary>
        /// Starts the recursion with an empty visited list, so each top-level call detects cycles
        /// on its own.
        /// </summary>
        public static void Merge<TEntity>(this DbContextBase context, TEntity entity)
          where TEntity : class
        {
            context.Merge(entity, new List<string>());
        }

        static void Merge<TEntity>(this DbContextBase context, TEntity entity, List<string> visited)
          where TEntity : class
        {
            System.Collections.Generic.List<string> pks = context.ListPKColumns(entity);
            Expression<Func<TEntity, bool>> where = context.CreateWhere(entity, pks);

            // The entity type and primary-key predicate text identify the record, so a child reached
            // twice through a cycle is merged only once.
            var key = entity.GetType().FullName + ":" + where.Body.ToString();
            // For example, a Produto with Id 3 gives a key ending in ":(w.Id == 3)".
            if (visited.Contains(key)) return;
            visited.Add(key);

            // AsNoTracking keeps the loaded copy out of the change tracker, so attaching the
            // caller's instance with the same key below does not clash with it.
            TEntity originalEntity = context.FindEntity<TEntity>().Where(where).AsNoTracking().FirstOrDefault();

            if (originalEntity != null)
            {
                string column = context.GetRowVersionColumn(entity);

                if (!string.IsNullOrWhiteSpace(column))
                {
                    // Copies the stored concurrency token onto the incoming entity, so after
                    // Attach the original value EF checks on update is the database's, and the
                    // comparison below sees no change in it.
                    Utils.SetValue(entity, column, Utils.GetValue(originalEntity, column));
                }

                context.Attach(entity);

                var entry = context.Entry(entity);
                // Starting from Unchanged means only the columns flagged in the loops below go
                // into the UPDATE.
                entry.State = EntityState.Unchanged;

                foreach (string col in context.GetColumns(entity).Except(pks).ToList())
                {
                    context.SetModified(entity, originalEntity, col);
                }
                // Key columns are never flagged; they only identify the row.
                foreach (string col in pks)
                {
                    context.SetModified(entity, col, false);
                }
            }
            else
            {
                // No stored row matches the key, so the entity is queued for insert.
                context.Add(entity);
            }

            // Children are merged after their parent is attached or added; null navigations are
            // skipped and collections are merged element by element.
            foreach (var nav in context.GetNavigations(entity))
            {
                var item = Utils.GetValue(entity, nav.Name);
                if (item == null) continue;

                if (item.IsIEnumerable())
                {
                    foreach (var childEntity in (System.Collections.IEnumerable)item)
                    {
                        context.GenericMerge(childEntity, visited);
                    }
                }
                else
                {
                    context.GenericMerge(item, visited);
                }

            }
        }

        private static object GenericMerge(this DbContextBase context, object entity, List<string> visited)
        {
            // Children arrive as object, so the generic Merge is closed over the child's runtime
            // type by reflection. The NonPublic flag excludes the public overload, so only one
            // Merge matches.
            var method = typeof(EntityExtensions)
                .GetMethod(nameof(Merge), BindingFlags.NonPublic | BindingFlags.Static)!
                .MakeGenericMethod(entity.GetType());
            return method.Invoke(null, new object[] { context, entity, visited });
        }

        private static bool IsIEnumerable(this object obj)
        {
            return obj.GetType().GetInterfaces().Contains(typeof(IEnumerable));
        }

        static IQueryable<TEntity> FindEntity<TEntity>(this DbContextBase context)
          where TEntity : class
        {
            // Picks the first public property of the context whose type is exactly DbSet<TEntity>;
            // First throws InvalidOperationException when there is none.
            return (IQueryable<TEntity>)context.GetType().GetProperties().First(p => p.PropertyType.Equals(typeof(DbSet<TEntity>))).GetValue(context);
        }

        static Expression<Func<TEntity, bool>> CreateWhere<TEntity>(this DbContextBase context, TEntity entity, List<string> columns)
          where TEntity : class
        {
            // The parameter uses the declared type, so it matches the delegate's parameter type.
            ParameterExpression parameter = Expression.Parameter(typeof(TEntity), "w");

            // One equality is built per key column and the equalities are joined with AndAlso. For
            // example, a key Id = 3, Seq = 1 gives w => w.Id == 3 && w.Seq == 1.
            Expression expression = null;

            foreach (string column in columns)
            {

                // Obtém o valor para consulta
                object value = context.GetColumnValue<object, TEntity>(entity, column);

                // w => w.Coluna == valor
                BinaryExpression equality = Expression.Equal(Expression.Property(parameter, column), Expression.Constant(value));

                if (expression == null)
                {
                    expression = equality;
                }
                else
                {
                    expression = Expression.AndAlso(expression, equality);
                }
            }

            return Expression.Lambda<Func<TEntity, bool>>(expression, parameter);
        }

        static PropertyEntry GetProperty<TEntity>(this DbContextBase context, TEntity entity, string column)
        {
            return context.Entry(entity).Properties.FirstOrDefault(w => w.Metadata.Name == column);
        }

        static T GetColumnValue<T, TEntity>(this DbContextBase context, TEntity entity, string column)
        {
            return Utils.GetValue<T>(context.GetProperty(entity, column), "CurrentValue");
        }

        static void SetModified<TEntity>(this DbContextBase context, TEntity entity, string column, bool value)
        {
            Utils.SetValue(context.GetProperty(entity, column), "IsModified", value);
        }
        static void SetModified<TEntity>(this DbContextBase context, TEntity entity, TEntity originalEntity, string column)
        {
            // Nulls become empty strings, and strings are compared with trailing spaces trimmed.
            // So "ABC  " against "ABC", or null against "", stays unmodified, while 5 against null
            // is flagged.
            var originalValue = context.GetProperty(originalEntity, column).CurrentValue ?? "";
            var value = context.GetProperty(entity, column).CurrentValue ?? "";
            if (originalValue.GetType().Name == nameof(String))
            {
                originalValue = originalValue.ToString().TrimEnd();
                value = value.ToString().TrimEnd();
            }
            var isModified = !originalValue.Equals(value);
            Utils.SetValue(context.GetProperty(entity, column), "IsModified", isModified);
        }

        static IEntityType GetEntityType(this DbContextBase context, Type type)
        {
            // The entity's runtime type must be mapped in the model; FindEntityType returns null
            // otherwise.
            return context.Model.FindEntityType(type);
        }

        static List<string> GetColumns<TEntity>(this DbContextBase context, TEntity entity)
          where TEntity : class
        {
            return context.GetEntityType(entity.GetType()).GetProperties().Select(s => s.Name).Except(context.GetNavigations(entity).Select(s => s.Name)).ToList();
        }

        static List<INavigation> GetNavigations<TEntity>(this DbContextBase context, TEntity entity)
          where TEntity : class
        {
            return context.GetEntityType(entity.GetType()).GetNavigations().ToList();
        }

        static List<string> ListPKColumns<TEntity>(this DbContextBase context, TEntity entity)
          where TEntity : class
        {
            return context.GetEntityType(entity.GetType()).FindPrimaryKey().Properties.Select(p => p.Name).ToList();
        }

        static string GetRowVersionColumn<TEntity>(this DbContextBase context, TEntity entity)
          where TEntity : class
        {
            // Returns the first concurrency token, or an empty string when there is none, which
            // Merge tests before copying.
            return context.GetEntityType(entity.GetType()).GetProperties().FirstOrDefault(w => w.IsConcurrencyToken)?.Name ?? "";
        }
    }
}

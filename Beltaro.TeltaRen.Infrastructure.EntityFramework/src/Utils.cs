using System.Reflection;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework
{
    /// <summary>
    /// Reads and writes a public instance property by its name.
    /// </summary>
    public static class Utils
    {
        private static PropertyInfo Property(object obj, string name)
            => obj.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance)
               ?? throw new ArgumentException($"Propriedade {name} não encontrada em {obj.GetType().Name}.");

        public static object? GetValue(this object obj, string name) => Property(obj, name).GetValue(obj);

        /// <summary>
        /// A null value gives default(T), so a missing int reads as 0.
        /// </summary>
        public static T GetValue<T>(this object obj, string name)
        {
            var value = GetValue(obj, name);
            return value == null ? default! : (T)value;
        }

        public static void SetValue(this object obj, string name, object? value) => Property(obj, name).SetValue(obj, value);
    }
}

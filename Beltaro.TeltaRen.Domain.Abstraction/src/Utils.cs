/*
 * Reflection extension methods that walk a dot-separated property path. At each step the code
 * looks up a public property by exact name on the current object's runtime type. A null object or
 * a missing property anywhere on the path makes the method return null instead of throwing.
 */
using System.Reflection;

namespace Beltaro.TeltaRen.Domain.Abstraction
{
    public static class Utils
    {
        /// <summary>
        /// Follows every segment but the last, then sets the last; for "Endereco.Cidade" it sets
        /// obj.Endereco.Cidade and returns obj.Endereco, the owner of the final property, not the
        /// root object.
        /// </summary>
        public static object? SetPropValue(this object? obj, string name, object? value)
        {
            var parts = name.Split('.');
            for (var i = 0; i < parts.Length; i++)
            {
                var part = parts[i];
                if (obj == null) { return null; }

                var type = obj.GetType();
                var info = type.GetProperty(part);
                if (info == null) { return null; }
                var st = info.GetValue(obj);

                if (i < parts.Length - 1) { obj = st; continue; }
                info.SetValue(obj, value);

            }
            return obj;
        }
        /// <summary>
        /// Returns the value at the end of the path; for example, "Endereco.Cidade" yields
        /// obj.Endereco.Cidade, or null if Endereco is null.
        /// </summary>
        public static object? GetPropValue(this object? obj, string name)
        {
            foreach (var part in name.Split('.'))
            {
                if (obj == null) { return null; }

                var type = obj.GetType();
                var info = type.GetProperty(part);
                if (info == null) { return null; }

                obj = info.GetValue(obj, null);
            }
            return obj;
        }

        /// <summary>
        /// Maps a null result to default(T); a non-null value of another type throws
        /// InvalidCastException at the cast.
        /// </summary>
        public static T? GetPropValue<T>(this object? obj, string name)
        {
            var retval = GetPropValue(obj, name);
            if (retval == null) { return default; }

            return (T?)retval;

        }
    }
}

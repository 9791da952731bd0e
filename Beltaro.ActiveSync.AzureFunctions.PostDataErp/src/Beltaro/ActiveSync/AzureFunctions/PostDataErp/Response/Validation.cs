/*
 * Reflection helpers: one walks an object's properties recursively and writes their names and
 * values to the console with growing indentation, and the other reads a single property by name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using FluentValidation.Results;


namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Response
{
    public static class Validation
    {
        public static List<ValidationResult> PrintProperties(object obj, int indent = 1)
        {
            List<ValidationResult> results = new List<ValidationResult>();

            if (obj == null) return null;
            string indentString = new string(' ', indent);
            Type objType = obj.GetType();
            // Includes non-public and static members, so a property that throws on read will
            // fail here; properties that need an index argument are skipped.
            PropertyInfo[] properties = objType.GetProperties(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            foreach (PropertyInfo property in properties)
            {
                if (property.GetIndexParameters().Length > 0) continue;
                object propValue = property.GetValue(obj, null);
                // Arrays and List<T> values are IList, so each element is walked with three more
                // spaces of indent; string is not IList, so it falls through to the value branch
                // below.
                var elems = propValue as System.Collections.IList;
                if (elems != null)
                {
                    foreach (var item in elems)
                    {
                        PrintProperties(item, indent + 3);
                    }
                }
                else
                {

                    // Property types declared in the object's own assembly are treated as nested
                    // models: the name is printed as a header and their properties follow two
                    // spaces deeper. Other types, such as string or int, print through ToString,
                    // and a null value prints as blank.
                    if (property.PropertyType.Assembly == objType.Assembly)
                    {
                        Console.WriteLine("{0}{1}:", indentString, property.Name);
                        PrintProperties(propValue, indent + 2);
                    }
                    else
                    {
                        Console.WriteLine("{0}{1}: {2}", indentString, property.Name, propValue);
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Reads a public instance property by name; if no property has that name, GetProperty
        /// returns null and this call throws NullReferenceException.
        /// </summary>
        public static object GetValObjDy(this object obj, string propertyName)
        {
            return obj.GetType().GetProperty(propertyName).GetValue(obj, null);
        }
    }
}

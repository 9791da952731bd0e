/*
 * Converts objects to and from XML text with XmlSerializer, keyed on the compile-time type T,
 * which must have a public parameterless constructor.
 */
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.Utils;

public static class UtilitarioXml
{
    public static string GetXML<T>(T input) where T : class, new()
    {
        using (var stringwriter = new StringWriter())
        {
            var serializer = new XmlSerializer(typeof(T));
            serializer.Serialize(stringwriter, input);
            // StringWriter reports UTF-16, so the XML declaration written here names that
            // encoding.
            return stringwriter.ToString();
        }
    }

    public static T ConvertFromXML<T>(this string xml) where T : class, new()
    {
        using (var stream = new MemoryStream())
        {
            using var writer = new StreamWriter(stream);
            writer.Write(xml);
            // Flush and rewind the buffered copy; the deserializer reads the text itself, whatever encoding it declares.
            writer.Flush();
            stream.Position = 0;

            var serializer = new XmlSerializer(typeof(T));
            using var reader = new StringReader(xml);
            // A root element that does not match T makes Deserialize throw
            // InvalidOperationException.
            return (T)serializer.Deserialize(reader);
        }
    }
}

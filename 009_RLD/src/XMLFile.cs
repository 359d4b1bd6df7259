using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
public static class XMLFile
{
    /// <summary>
    /// Writes the given object instance to an XML file.
    /// <para>Only Public properties and variables will be written to the file. These can be any type though, even other classes.</para>
    /// <para>If there are public properties/variables that you do not want written to the file, decorate them with the [XmlIgnore] attribute.</para>
    /// <para>Object type must have a parameterless constructor.</para>
    /// </summary>
    /// <typeparam name="T">The type of object being written to the file.</typeparam>
    /// <param name="filePath">The file path to write the object instance to.</param>
    /// <param name="objectToWrite">The object instance to write to the file.</param>
    /// <param name="append">If false the file will be overwritten if it already exists. If true the contents will be appended to the file.</param>
    public static void WriteToXmlFile<T>(string filePath, T objectToWrite, bool append = false) where T : new()
    {
        // The writer is declared outside the try so the finally block can close it even when
        // serialization throws part way through the file.
        TextWriter writer = null;
        try
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // With append true, a second serialized document is added after the first, and the
            // file no longer reads back as one object.
            writer = new StreamWriter(filePath, append);
            serializer.Serialize(writer, objectToWrite);
        }
        finally
        {
            if (writer != null)
                writer.Close();
        }
    }

    /// <summary>
    /// Reads an object instance from an XML file.
    /// <para>Object type must have a parameterless constructor.</para>
    /// </summary>
    /// <typeparam name="T">The type of object to read from the file.</typeparam>
    /// <param name="filePath">The file path to read the object instance from.</param>
    /// <returns>Returns a new instance of the object read from the XML file.</returns>
    public static T ReadFromXmlFile<T>(string filePath) where T : new()
    {
        TextReader reader = null;
        try
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            reader = new StreamReader(filePath);
            // DTDs are refused and no resolver is set, so the file cannot pull in external
            // entities while it is being read.
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using (XmlReader xmlReader = XmlReader.Create(reader, settings))
                return (T)serializer.Deserialize(xmlReader);
        }
        finally
        {
            // The XmlReader is disposed first by the using block, and the underlying StreamReader
            // is still closed here if deserialization fails.
            if (reader != null)
                reader.Close();
        }
    }
}

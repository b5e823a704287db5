/*
 * Dictionary that XmlSerializer can round-trip. WriteXml emits each pair as a
 * SerializableDictionary element holding key and value elements, each serialized with an
 * XmlSerializer for its own type. ReadXml reads the same layout back and adds the pairs. GetSchema
 * returns null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

[Serializable]
public class SerializableDictionary<TKey, TValue>
        : Dictionary<TKey, TValue>, IXmlSerializable
{
    public SerializableDictionary()
    {
    }
    public void WriteXml(XmlWriter write)
    {
        // The surrounding wrapper element is written by the caller. A null writer writes nothing
        // and does not throw.
        if (write != null)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            foreach (KeyValuePair<TKey, TValue> kvPair in this)
            {
                write.WriteStartElement("SerializableDictionary");
                write.WriteStartElement("key");
                keySerializer.Serialize(write, kvPair.Key);
                write.WriteEndElement();
                write.WriteStartElement("value");
                valueSerializer.Serialize(write, kvPair.Value);
                write.WriteEndElement();
                write.WriteEndElement();
            }
        }
    }

    public void ReadXml(XmlReader reader)
    {
        try
        {
            if (reader != null)
            {
                // Steps past the wrapper start element. The loop then reads entries until it
                // reaches the wrapper's end element; an empty wrapper has neither.
                bool isEmpty = reader.IsEmptyElement;
                reader.Read();
                if (isEmpty)
                {
                    return;
                }
                XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
                XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));
                // MoveToContent at the end of each pass skips whitespace, so this check sees
                // either the next entry or the wrapper's end.
                while (reader.NodeType != XmlNodeType.EndElement)
                {
                    reader.ReadStartElement("SerializableDictionary");
                    reader.ReadStartElement("key");
                    TKey key = (TKey)keySerializer.Deserialize(reader);
                    reader.ReadEndElement();

                    reader.ReadStartElement("value");
                    TValue value = (TValue)valueSerializer.Deserialize(reader);
                    reader.ReadEndElement();

                    reader.ReadEndElement();
                    // A duplicate key makes Add throw. The catch below swallows it, so reading
                    // stops there, keeping the pairs already added and leaving the reader inside
                    // the wrapper.
                    this.Add(key, value);
                    reader.MoveToContent();
                }
                reader.ReadEndElement();
            }
        }
        catch (Exception)
        { }
    }

    public XmlSchema GetSchema()
    {
        return (null);
    }
}

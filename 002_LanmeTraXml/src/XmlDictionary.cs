/*
 * Serializes a dictionary to and from XML as a run of item elements, each holding the key and then
 * the value, using XmlSerializer for TKey and TValue. The constructor fixes the element names and
 * whether the key and value get their own wrappers. It takes these from an
 * XmlDictionaryDisplayAttribute on the runtime type when one is present. ReadXml and WriteXml
 * mirror each other step for step, so they must change together.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace LanmeTra.Xml
{
	[XmlRoot("dictionary")]
	public class XmlDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
	{

		public XmlDictionary()
		{
			// Checks the runtime type so that a subclass's attribute applies; without one, each
			// entry looks like <item><key>…</key><value>…</value></item>.
			if (GetType().IsDefined(typeof(XmlDictionaryDisplayAttribute), true))
			{
				var attributes = GetType().GetCustomAttributes(typeof(XmlDictionaryDisplayAttribute), true)[0] as XmlDictionaryDisplayAttribute;
				SetAttributes(attributes.ItemElementName, attributes.KeyElementName, attributes.ValueElementName, attributes.KeyValueElementHidden);
			}
			else
				SetAttributes("item", "key", "value", false);
		}

		public XmlSchema GetSchema()
		{
			return null;
		}

		private string _itemElementName;
		private string _keyElementName;
		private string _valueElementName;
		private bool _keyValueElementHidden;

		protected void SetAttributes(string itemName, string keyName, string valueName, bool hidden)
		{
			_itemElementName = itemName;
			_keyElementName = keyName;
			_valueElementName = valueName;
			_keyValueElementHidden = hidden;
		}

		public void ReadXml(XmlReader reader)
		{
			var keySerializer = new XmlSerializer(typeof(TKey));
			var valueSerializer = new XmlSerializer(typeof(TValue));
			// Taken before Read moves past the wrapper, so an empty wrapper element is consumed
			// with no items added.
			var wasEmpty = reader.IsEmptyElement;
			reader.Read();
			if (wasEmpty)
				return;
			// Skips whitespace, as at the end of each item, so an element holding only whitespace
			// reads as empty.
			reader.MoveToContent();
			while (reader.NodeType != XmlNodeType.EndElement)
			{
				reader.ReadStartElement(_itemElementName);
				if (!_keyValueElementHidden)
					reader.ReadStartElement(_keyElementName);
				// With wrappers hidden, the key's own root element must come before the value's,
				// in the order WriteXml writes them.
				var keyResult = (TKey)keySerializer.Deserialize(reader);
				if (!_keyValueElementHidden)
					reader.ReadEndElement();
				if (!_keyValueElementHidden)
					reader.ReadStartElement(_valueElementName);
				var valueResult = (TValue)valueSerializer.Deserialize(reader);
				if (!_keyValueElementHidden)
					reader.ReadEndElement();
				// Add throws on a duplicate key, which ends the read partway through.
				this.Add(keyResult, valueResult);
				reader.ReadEndElement();
				reader.MoveToContent();
			}
			// Consumes the wrapper's end tag, leaving the reader just after this dictionary.
			reader.ReadEndElement();
		}

		public void WriteXml(XmlWriter writer)
		{
			var keySerializer = new XmlSerializer(typeof(TKey));
			var valueSerializer = new XmlSerializer(typeof(TValue));
			var ns = new XmlSerializerNamespaces();
			// An empty prefix and namespace keep the xsi and xsd declarations off each serialized
			// key and value.
			ns.Add(string.Empty, string.Empty);
			foreach (var key in this.Keys)
			{
				writer.WriteStartElement(_itemElementName);
				if (!_keyValueElementHidden)
					writer.WriteStartElement(_keyElementName);
				keySerializer.Serialize(writer, key, ns);
				if (!_keyValueElementHidden)
					writer.WriteEndElement();
				if (!_keyValueElementHidden)
					writer.WriteStartElement(_valueElementName);
				var value = this[key];
				valueSerializer.Serialize(writer, value, ns);
				if (!_keyValueElementHidden)
					writer.WriteEndElement();
				writer.WriteEndElement();
			}
		}

	}
}

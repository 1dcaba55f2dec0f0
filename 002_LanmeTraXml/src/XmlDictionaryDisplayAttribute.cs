/*
 * Carries the element names and hidden flag that the XmlDictionary constructor reads from a
 * subclass; any property left unset keeps the default of item, key, value or not hidden.
 */
using System;

namespace LanmeTra.Xml
{
	[AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
	public class XmlDictionaryDisplayAttribute : Attribute
	{
		public string ItemElementName
		{
			get;
			set;
		}

		public string KeyElementName
		{
			get;
			set;
		}

		public string ValueElementName
		{
			get;
			set;
		}

		public bool KeyValueElementHidden
		{
			get;
			set;
		}

		public XmlDictionaryDisplayAttribute()
		{
			ItemElementName = "item";
			KeyElementName = "key";
			ValueElementName = "value";
			KeyValueElementHidden = false;
		}
	}
}

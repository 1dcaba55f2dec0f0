/*
 * Dictionary whose XML holds each key and value directly inside an Item element.
 */
namespace LanmeTra.Xml
{
    [XmlDictionaryDisplay( ItemElementName = "Item", KeyValueElementHidden = true)]
    public class SimpleXmlDictionary<TKey, TValue> : XmlDictionary<TKey, TValue>
    {
    }

}

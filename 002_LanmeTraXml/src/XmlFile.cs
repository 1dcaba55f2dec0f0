using System;
using System.IO;
using System.Xml.Serialization;

namespace LanmeTra.Xml
{
	[Serializable]
	public abstract class XmlFile
	{
		/// <summary>
		///   Saves the current object to disk using XML serialization.
		/// </summary>
		/// <returns>false if the save failed; a failure while serializing leaves the file as it was</returns>
		public bool Save(string fileName)
		{
			// Wrap everything in a try/catch statement so any error gives false.
			try
			{
				// Serialize in memory first, so a failure does not empty the file.
				using (var stream = new MemoryStream())
				{
					// create xmlserialization namespaces to remove the default namespace declarations.
					var ns = new XmlSerializerNamespaces();
					// An empty prefix and namespace removes the xsi and xsd declarations from the
					// root element.
					ns.Add(string.Empty, string.Empty);
					// Create a new XMLSerializer.
					var sr = new XmlSerializer(GetType());
					// Save to the memory stream, then write it to the file.
					sr.Serialize(stream, this, ns);
					File.WriteAllBytes(fileName, stream.ToArray());
				}
				return true;
			}
			catch (Exception)
			{
				// Not fatal: the caller learns of it from the result.
				return false;
			}
		}

		/// <summary>
		///   Strongly-typed file loader that explicitly loads a file and casts the result
		/// </summary>
		/// <typeparam name="T">XMLFile type class that can be effectively be serialized into this class</typeparam>
		/// <param name="fileName">Absolute path to file.</param>
		/// <returns>new instance of Type T loaded from path, or a new empty instance if file not found</returns>
		public static T Load<T>(string fileName) where T : new()
		{
			// Wrap everything in a try/catch statement so that we can safely just reset if a problem occurs.
			try
			{
				// Check to make sure file exists.
				if (File.Exists(fileName))
				{
					// Open the file stream.
					using (var filestream = File.OpenRead(fileName))
					{
						// Create a new XMLSerializer.
						var sr = new XmlSerializer(typeof(T));
						// Deserialize the stream into an instance of T.
						return (T)sr.Deserialize(filestream);
					}
				}
			}
			catch (Exception)
			{
				// Ignore
			}
			// If there's any error return a default object.
			return new T();
		}

		/// <summary>
		///  Strongly-typed loader from byte buffer.
		/// </summary>
		/// <typeparam name="T">XMLFile type class that can be effectively be serialized into this class</typeparam>
		/// <param name="bytes">Serialized XML bytes of the class</param>
		/// <returns>new instance of Type T, or a new empty instance if bytes are invalid</returns>
		public static T Load<T>(byte[] bytes) where T : new()
		{
			// Wrap everything in a try/catch statement so that we can safely just reset if a problem occurs.
			try
			{
				// Open a memory stream over the bytes.
				using (var stream = new MemoryStream(bytes))
				{
					// Create a new XMLSerializer.
					var sr = new XmlSerializer(typeof(T));
					// Deserialize the stream into an instance of T.
					return (T)sr.Deserialize(stream);
				}
			}
			catch (Exception)
			{
				// Ignore, it's best effort to load the data and failure shouldn't be fatal
			}
			// If there's any error return a default object.
			return new T();
		}
	}
}

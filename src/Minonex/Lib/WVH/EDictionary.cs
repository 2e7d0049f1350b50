using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Minonex.Lib.WVH
{
	/// <summary>
	/// A configuration dictionary. The database keeps it as one text column: ToString gives that
	/// text and the string constructor reads it back, keeping each value's type (string, int,
	/// long, double, bool, ArrayList). Setting or removing an entry marks it dirty.
	/// </summary>
	[Serializable]
	public class EDictionary : ConfigMapper
	{
		private bool dirty;

		public EDictionary() {}

		public EDictionary(string text)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(text);
			foreach (XmlElement item in doc.DocumentElement.ChildNodes) {
				base[item.GetAttribute("name")] = ReadValue(item);
			}
		}

		public bool IsDirty
		{
			get { return dirty; }
		}

		/// <summary>Forgets the pending changes, as after loading or saving.</summary>
		public void MarkClean()
		{
			dirty = false;
		}

		public override object this[object key]
		{
			get { return base[key]; }
			set
			{
				base[key] = value;
				dirty = true;
			}
		}

		public override void Add(object key, object value)
		{
			base.Add(key, value);
			dirty = true;
		}

		public override void Remove(object key)
		{
			base.Remove(key);
			dirty = true;
		}

		public override void Clear()
		{
			base.Clear();
			dirty = true;
		}

		public new EDictionary Clone()
		{
			EDictionary copy = new EDictionary(ToString());
			copy.dirty = dirty;
			return copy;
		}

		public override string ToString()
		{
			StringWriter text = new StringWriter(CultureInfo.InvariantCulture);
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = true;
			using (XmlWriter writer = XmlWriter.Create(text, settings)) {
				writer.WriteStartElement("config");
				foreach (DictionaryEntry e in this) {
					WriteValue(writer, Convert.ToString(e.Key, CultureInfo.InvariantCulture), e.Value);
				}
				writer.WriteEndElement();
			}
			return text.ToString();
		}

		private static void WriteValue(XmlWriter writer, string name, object value)
		{
			writer.WriteStartElement("item");
			if (name != null) {
				writer.WriteAttributeString("name", name);
			}
			if (value is ArrayList) {
				writer.WriteAttributeString("type", "list");
				foreach (object v in (ArrayList)value) {
					WriteValue(writer, null, v);
				}
			} else if (value != null) {
				writer.WriteAttributeString("type", Type.GetTypeCode(value.GetType()).ToString());
				// "R" keeps every digit of a double.
				writer.WriteString(value is double ? ((double)value).ToString("R", CultureInfo.InvariantCulture)
					: Convert.ToString(value, CultureInfo.InvariantCulture));
			}
			writer.WriteEndElement();
		}

		private static object ReadValue(XmlElement item)
		{
			string type = item.GetAttribute("type");
			if (type == "") {
				return null;
			}
			if (type == "list") {
				ArrayList list = new ArrayList();
				foreach (XmlElement v in item.ChildNodes) {
					list.Add(ReadValue(v));
				}
				return list;
			}
			TypeCode code = (TypeCode)Enum.Parse(typeof(TypeCode), type);
			return Convert.ChangeType(item.InnerText, code, CultureInfo.InvariantCulture);
		}
	}
}

/*
 * Wraps an XmlElement so that reply XML can be walked by child name and read by attribute or text.
 * The public constructor parses a whole document and keeps its root, and child wrappers point into
 * that same document.
 */
using System;
using System.Collections;
using System.Xml;

namespace Minonex.Lib.WVH
{
	/// <summary>An element of an XML reply.</summary>
	public class EXMLNode
	{
		private XmlElement element;

		public EXMLNode(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			element = doc.DocumentElement;
		}

		private EXMLNode(XmlElement element)
		{
			this.element = element;
		}

		/// <summary>The child elements of the given name.</summary>
		public EXMLNode[] GetElements(string name)
		{
			ArrayList nodes = new ArrayList();
			// Only direct children are scanned, and text and comment nodes are skipped.
			foreach (XmlNode child in element.ChildNodes) {
				if (child is XmlElement && child.Name == name) {
					nodes.Add(new EXMLNode((XmlElement)child));
				}
			}
			return (EXMLNode[])nodes.ToArray(typeof(EXMLNode));
		}

		public string GetAttribute(string name)
		{
			return element.GetAttribute(name);
		}

		public string Text
		{
			get { return element.InnerText; }
		}
	}
}

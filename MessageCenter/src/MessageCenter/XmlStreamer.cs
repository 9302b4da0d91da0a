/*
 * Load runs DoLoad on the node if it is an element, then asks DoCreateElement for a handler for
 * each child element and loads that child into it, skipping children that get null. Save only
 * calls DoSave.
 */
using System.Xml;

namespace MessageCenter
{
	public abstract class XmlStreamer
	{
		protected XmlStreamer()
		{ }

		public void Load(XmlNode node)
		{
			if (XmlNodeType.Element == node.NodeType) {
				DoLoad(node as XmlElement);
			}

			foreach (XmlNode n in node.ChildNodes) {
				if (XmlNodeType.Element == n.NodeType) {
					XmlStreamer ch;
					if (null != (ch = DoCreateElement(n.Name))) {
						ch.Load(n);
					}
				}
			}
		}

		public void Save(XmlWriter wr)
		{
			DoSave(wr);
		}

		protected virtual XmlStreamer DoCreateElement(string name)
		{
			return null;
		}

		protected virtual void DoLoad(XmlElement node)
		{
		}

		protected virtual void DoSave(XmlWriter wr)
		{
		}
	}
}

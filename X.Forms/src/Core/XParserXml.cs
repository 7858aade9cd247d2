using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace X.Forms.Core
{
	/// <summary>
	/// Reads an XML document into a tree of tags, elements only; the parsing itself is System.Xml's,
	/// so malformed XML throws XmlException from Load.
	/// </summary>
	public class XParserXml
	{
		public Tag Root { get; private set; }

		public void Load(string xml)
		{
			var document = new XmlDocument();
			document.LoadXml(xml);

			Root = new Tag(document.DocumentElement);
		}

		public class Tag
		{
			readonly List<Tag> mChildren;

			internal Tag(XmlElement element)
			{
				Name = element.Name;
				Attributes = element.Attributes.Cast<XmlAttribute>().Select(a => new Attribute(a.Name, a.Value)).ToArray();
				mChildren = element.ChildNodes.OfType<XmlElement>().Select(e => new Tag(e)).ToList();
			}

			public string Name { get; }

			public IEnumerable<Attribute> Attributes { get; }

			public IEnumerable<Tag> Children => mChildren;

			public bool Remove(Tag tag)
			{
				return mChildren.Remove(tag);
			}

			/// <summary>
			/// The opening tag with its attributes, e.g. &lt;url name="prd" value="..."&gt;.
			/// </summary>
			public override string ToString()
			{
				return "<" + string.Join(" ", new[] { Name }.Concat(Attributes.Select(a => $"{a.Name}=\"{a.Value}\""))) + ">";
			}
		}

		public class Attribute
		{
			public Attribute(string name, string value)
			{
				Name = name;
				Value = value;
			}

			public string Name { get; }

			public string Value { get; }
		}
	}
}

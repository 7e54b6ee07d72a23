// Zastupca (stand-in) za jazykovu kniznicu: retazce jedneho jazyka zo suboru XML.
using System.Collections.Generic;
using System.Xml.Linq;

public class Lang
{
	private Dictionary<string, string> retazce = new Dictionary<string, string>();

	// subor ma pod korenom jeden prvok na jazyk a v nom <string name="...">text</string>
	public Lang(string path, string language, bool web)
	{
		foreach(XElement e in XDocument.Load(path).Root.Element(language).Elements("string"))
			retazce[(string)e.Attribute("name")] = e.Value;
	}
	public string getString(string name) { return retazce[name]; }
}

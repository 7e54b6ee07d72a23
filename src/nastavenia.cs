// Stav hry, ktory prezije koniec programu: je v subore pouzivatela
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using UnityEngine;

public static class nastavenia
{
	public static string[] list={"Slovensky","English"};	// jazyky, ako ich pomenuva lang.xml
	public static StavHry varStavHry=nacitajStavHry();

	private static string subor()
	{
		return Path.Combine(Application.persistentDataPath,"stavHry.xml");
	}
	// ulozena hra, ak je; inak nova hra cloveka s pocitacom
	public static StavHry nacitajStavHry()
	{
		if(!File.Exists(subor()))return new StavHry();
		using(FileStream f=File.OpenRead(subor()))
			return (StavHry)new DataContractSerializer(typeof(StavHry)).ReadObject(f);
	}
	public static void ulozStavHry()
	{
		Directory.CreateDirectory(Application.persistentDataPath);
		using(XmlWriter w=XmlWriter.Create(subor(),new XmlWriterSettings{Indent=true}))
			new DataContractSerializer(typeof(StavHry)).WriteObject(w,varStavHry);
	}
}

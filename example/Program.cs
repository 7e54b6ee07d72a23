// Robi to, co by robila Unity: postavi hernu scenu, spusta snimky, z napisanych prikazov
// robi kliknutia a vypisuje obrazovku.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Program
{
	/// <summary>
	/// Every name here gets an empty Text object. txt reads texts with no null check, so obrazovka
	/// may only read names created here or among the buttons. Lista and Info serve both as texts
	/// and as clickable tabs.
	/// </summary>
	static readonly string[] texty={"txtNazov","txtVerzia","txtHlMeno","txtHlBody","txtPopisPoctu","txtPopisHranice","txtPopisHod","Lista","Info","ListaStat",
		"txtHlStatMeno","txtHlHody","txtHlNulove","txtHlBankroty","txtHlMaxPlatny","txtHlMaxNeplatny","txtPauza","txtMaloStaci","txtPChlaska","txtPocetKol",
		"txtHranica","txtMenoHraca","txtSumar","txtHod","txtMenaHracov","txtBodyHracov","txtStMena","txtStHody","txtStNulove","txtStBankroty",
		"txtStMaxPlatny","txtStMaxNeplatny","txtVyhMena","txtVyhBody","txtLog"};
	// metody TextSkriptu a objekty sceny, na ktore su napojene
	static readonly Dictionary<string,string> tlacidla=new Dictionary<string,string>
	{
		{"novaHra","tlNovaHra"},{"hodKockami","tlHod"},{"dalsiHrac","tlDalsi"},{"pauza","tlPauza"},{"openStat","tlStatistika"},
		{"closeStat","tlZavri"},{"closeVyhodnotenie","tlVyhodnZavri"},{"plnaVerzia","tlPlnaVerzia"},{"uchoPaneluHracov","Lista"},{"uchoLogu","Info"}
	};
	/// <summary>
	/// Set by postavScenu. stlac sends every command to the object that holds it, and obrazovka
	/// reads its dice.
	/// </summary>
	public static TextSkript skript;

	/// <summary>
	/// The empty first command runs the first frame, where every Start is called, and lets any
	/// coroutines finish before the first screen is printed. Once a scene load is requested, Slucka
	/// has already emptied the scene, so printing would fail on a missing object and the loop ends
	/// instead. At the end of input, Slucka.koniec calls OnApplicationQuit.
	/// </summary>
	public static void Main()
	{
		postavScenu();
		vykonaj("");
		Console.Write(obrazovka());
		string riadok;
		while((riadok=Console.ReadLine())!=null)
		{
			vykonaj(riadok);
			if(SceneManager.nacitana!=null)
			{
				Console.WriteLine("Načítaná scéna "+SceneManager.nacitana+", koniec.");
				return;
			}
			Console.Write(obrazovka());
		}
		Slucka.koniec();
	}

	/// <summary>
	/// The panel's x decides naObrazovke: a panel is shown only while 0 &lt;= x &lt; Screen.width.
	/// </summary>
	static void panel(string meno, float x)
	{
		RectTransform r=new GameObject(meno).AddComponent<RectTransform>();
		r.position=new Vector3(x,0,0);
		r.rect=new Rect(0,0,600,1200);
	}
	public static TextSkript postavScenu()
	{
		// Clearing the old scene, the coroutines and timeScale lets this run again, as the tests
		// do for each start.
		Slucka.novaScena();
		new GameObject("Canvas").AddComponent<Canvas>();
		foreach(string meno in texty)
			new GameObject(meno).AddComponent<Text>();
		GameObject.Find("txtHod").GetComponent<Text>().text="0";
		// Only names beginning with tl are taken. Lista and Info already exist as texts, and Find
		// would ignore a second object of the same name because it returns the first.
		foreach(string meno in tlacidla.Values.Where(m=>m.StartsWith("tl")))
		{
			GameObject t=new GameObject(meno);
			t.AddComponent<Text>();
			t.AddComponent<Image>();
			t.AddComponent<Button>();
		}
		// hracov panel caka vlavo a log vpravo za okrajom, statistika a vysledky na obrazovke
		panel("PanelHracov",-600);
		// Both -600 and 1080 fail the 0 <= x < width test, so both panels start hidden. The three
		// plain objects below sit at x 0 and count as shown while they are active.
		panel("PanelLog",Screen.width);
		new GameObject("PanelStatistika");
		new GameObject("PanelVyhodnotenie");
		new GameObject("Clona");
		// Die.Start turns kocka1 ... kocka6 into indices 0 ... 5. The kinematic bodies stay still
		// until a click switches physics on.
		for(int i=1;i<=6;i++)
		{
			GameObject k=new GameObject("kocka"+i);
			k.AddComponent<Die>();
			k.AddComponent<Renderer>();
			k.AddComponent<Rigidbody>().isKinematic=true;
		}
		GoogleAnalyticsV3 ga=new GameObject("GAv3").AddComponent<GoogleAnalyticsV3>();
		ga.productName="Kocky";
		ga.FREE_ver=true;
		GoogleAnalyticsV3.bundleVersion="1.0";
		GameObject hra=new GameObject("Hra");
		for(int i=0;i<8;i++)
			hra.AddComponent<AudioSource>();
		skript=hra.AddComponent<TextSkript>();
		skript.googleAnalytics=ga;
		return skript;
	}

	// prikazy oddelene medzerou, po kazdom jedna snimka; potom snimky, kym bezia korutiny
	public static void vykonaj(string riadok)
	{
		// Each word is one input: a key of tlacidla presses that button, 1 to 6 clicks that die,
		// and esc holds escape for one frame. Anything else becomes the label of a GUI button
		// clicked in the next frame. For example, "esc Áno" opens the dialog in one frame and
		// answers it in the next.
		foreach(string prikaz in riadok.Split(' ',StringSplitOptions.RemoveEmptyEntries))
		{
			int c;
			if(tlacidla.ContainsKey(prikaz))stlac(tlacidla[prikaz],prikaz);
			else if(int.TryParse(prikaz,out c) && c>=1 && c<=6)GameObject.Find("kocka"+c).SendMessage("OnMouseDown");
			else if(prikaz=="esc")Input.drzane.Add("escape");
			else GUI.klik=prikaz;
			Slucka.dalsiaSnimka();
			// Keys count only for the frame they were given in.
			Input.drzane.Clear();
			if(SceneManager.nacitana!=null)return;
		}
		// At least one frame runs, even for an empty line. While paused, timeScale 0 freezes
		// Time.time, so a WaitForSeconds would never end; the loop stops then instead of spinning
		// forever.
		do Slucka.dalsiaSnimka();
		while(Slucka.pocetKorutin>0 && Time.timeScale!=0 && SceneManager.nacitana==null);
	}
	/// <summary>
	/// Acts like a real click: nothing happens for an inactive object or for a button that is not
	/// interactable. Lista and Info have no Button, so they always pass. The message goes to every
	/// component of the Hra object, and a name with no matching method there is ignored.
	/// </summary>
	static void stlac(string meno, string metoda)
	{
		GameObject t=GameObject.Find(meno);
		if(t==null || t.GetComponent<Button>()?.interactable==false)return;
		skript.gameObject.SendMessage(metoda);
	}

	/// <summary>
	/// Throws if the object is inactive or missing.
	/// </summary>
	static string txt(string meno)
	{
		return GameObject.Find(meno).GetComponent<Text>().text;
	}
	static bool naObrazovke(string meno)
	{
		GameObject o=GameObject.Find(meno);
		return o!=null && o.transform.position.x>=0 && o.transform.position.x<Screen.width;
	}
	// stlpce textov vedla seba, riadok po riadku
	static void stlpce(StringBuilder s, params string[] mena)
	{
		string[][] riadky=mena.Select(m=>txt(m).Split("\r\n")).ToArray();
		for(int r=0;r<riadky.Max(st=>st.Length);r++)
		{
			string riadok=string.Join("\t",riadky.Select(st=>r<st.Length ? st[r] : "")).TrimEnd();
			if(riadok!="")s.AppendLine("  "+riadok);
		}
	}
	public static string obrazovka()
	{
		StringBuilder s=new StringBuilder("------\n");
		s.AppendLine(txt("txtPopisPoctu")+" "+txt("txtPocetKol")+"   "+txt("txtPopisHranice")+" "+txt("txtHranica"));
		s.AppendLine(txt("txtMenoHraca")+": "+txt("txtSumar")+"   "+txt("txtPopisHod")+" "+txt("txtHod"));
		// A hint shows only while its Text is enabled and not blank.
		foreach(string meno in new[]{"txtMaloStaci","txtPChlaska"})
			if(GameObject.Find(meno).GetComponent<Text>().enabled && txt(meno).Trim()!="")s.AppendLine("> "+txt(meno));
		// kocka: hodnota alebo - (nehodena), * vybrata, x odlozena
		s.AppendLine("kocky: "+string.Join(" ",skript.allK.k.Select(k=>(k.isEnabled ? "" : "x")+(k.ustalenaHodnotaKocky<0 ? "-" : (k.ustalenaHodnotaKocky+1).ToString())+(k.isSelected ? "*" : ""))));
		// Only these three buttons are listed, each while it is active and interactable, together
		// with its current label.
		s.AppendLine("tlačidlá: "+string.Join(", ",new[]{"hodKockami","dalsiHrac","novaHra"}.Where(m=>GameObject.Find(tlacidla[m])?.GetComponent<Button>().interactable==true).Select(m=>m+" ("+txt(tlacidla[m])+")")));
		if(naObrazovke("PanelHracov"))
		{
			s.AppendLine(txt("Lista")+":");
			stlpce(s,"txtMenaHracov","txtBodyHracov");
		}
		if(naObrazovke("PanelLog"))
		{
			s.AppendLine(txt("Info")+":");
			stlpce(s,"txtLog");
		}
		if(naObrazovke("PanelStatistika"))
		{
			s.AppendLine(txt("ListaStat")+":");
			stlpce(s,"txtHlStatMeno","txtHlHody","txtHlNulove","txtHlBankroty","txtHlMaxPlatny","txtHlMaxNeplatny");
			stlpce(s,"txtStMena","txtStHody","txtStNulove","txtStBankroty","txtStMaxPlatny","txtStMaxNeplatny");
		}
		if(naObrazovke("PanelVyhodnotenie"))stlpce(s,"txtVyhMena","txtVyhBody");
		// The pause curtain counts as shown whenever its object is active.
		if(GameObject.Find("Clona")!=null)s.AppendLine("*** "+txt("txtPauza")+" ***");
		// These are the lines OnGUI drew in the last frame, such as window titles and [buttons].
		foreach(string riadok in GUI.kreslene)
			s.AppendLine(riadok);
		return s.ToString();
	}
}

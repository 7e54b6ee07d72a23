/*
 * Tests drive TextSkript through the same scene and command helpers as the console example, then
 * check the printed screen, the saved state or the dice. Each test first puts a StavHry into
 * nastavenia and builds a fresh scene. hod fakes the result of a throw by writing faces straight
 * into the free dice and finishing the throw, and tah ends a turn with a given score, so most
 * tests skip the click-and-settle path of the dice.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// scena aj stav hry su staticke, testy idu po jednom
[assembly: CollectionBehavior(DisableTestParallelization=true)]

// Testy cez TextSkript, ako ho spaja priklad
public class HraTesty
{
	TextSkript skript;

	/// <summary>
	/// Saves go to a temporary folder that is deleted before each test, so no earlier saved game
	/// leaks in. The seed makes random die rotations repeatable.
	/// </summary>
	public HraTesty()
	{
		Application.persistentDataPath=Path.Combine(Path.GetTempPath(),"kocky-testy");
		if(Directory.Exists(Application.persistentDataPath))Directory.Delete(Application.persistentDataPath,true);
		UnityEngine.Random.InitState(1);
	}
	/// <summary>
	/// Creates human players only, with every other setting at its StavHry default, for example a
	/// limit of 10000.
	/// </summary>
	static StavHry ludia(params string[] mena)
	{
		return new StavHry{hraci=new Hraci(mena.Select(m=>new Hrac(m,TextSkript.CLOVEK)).ToArray())};
	}
	/// <summary>
	/// The state must be in place before the scene is built, since the first frame, run by
	/// vykonaj(""), calls every Start.
	/// </summary>
	void start(StavHry stav)
	{
		nastavenia.varStavHry=stav;
		skript=Program.postavScenu();
		Program.vykonaj("");
	}
	static string obrazovka()
	{
		return Program.obrazovka();
	}
	static Hraci hraci()
	{
		return nastavenia.varStavHry.hraci;
	}
	// volne kocky dostanu hodnoty (1 az 6) a hod sa dokonci, ako ked sa ustali posledna kocka
	void hod(params int[] tvare)
	{
		Die[] volne=skript.allK.k.Where(d=>d.isEnabled && !d.isSelected).ToArray();
		for(int i=0;i<volne.Length;i++)
			volne[i].ustalenaHodnotaKocky=tvare[i]-1;
		skript.allK.jePovolenySelect=true;
		skript.dokoncHodKockami();
	}
	// koniec tahu s danymi bodmi
	void tah(int body)
	{
		skript.allK.bodyAktualHodu=body;
		skript.dalsiHrac();
		Program.vykonaj("");
	}

	[Fact]
	public void startVJazykuSHranicouAleboBezNej()
	{
		// 99999 is shown as a number; 100000 below is expected to read as no limit.
		start(new StavHry{bodovaHranica=99999});
		Assert.StartsWith("------\nKolo: 1   Hranica: 99999\nHráč: 0   Hod: 0\n", obrazovka());
		start(new StavHry{bodovaHranica=100000, indexJazyka=1});
		Assert.Contains("Round: 1   Limit: no limit", obrazovka());
		Assert.Contains("hodKockami (Throw)", obrazovka());
	}

	[Fact]
	public void panelHracovALoguSaVysuvajuAZasuvaju()
	{
		start(ludia("Jana","Bob"));
		Program.vykonaj("uchoPaneluHracov");
		Assert.Contains("Hráči:\n  Jana\t0\n  Bob\t0\n", obrazovka());
		Assert.Null(GameObject.Find("tlPauza"));
		Program.vykonaj("uchoPaneluHracov");
		Assert.DoesNotContain("Hráči:", obrazovka());
		Assert.NotNull(GameObject.Find("tlPauza"));
		Program.vykonaj("uchoLogu");
		Assert.Contains("Záznam:", obrazovka());
		Program.vykonaj("uchoLogu");
		Assert.DoesNotContain("Záznam:", obrazovka());
	}

	[Fact]
	public void statistikaSaOtvoriVyplnenaAZatvori()
	{
		start(ludia("Jana","Bob"));
		// One throw is expected to count in Jana's statistics before the panel opens.
		Program.vykonaj("hodKockami openStat");
		Assert.Contains("Štatistika:\n  Meno\tHody\tNulové\tBankroty\tMax platný\tMax neplatný\n  Jana\t1\t0\t0\t0\t0\n  Bob\t0\t0\t0\t0\t0\n", obrazovka());
		Program.vykonaj("closeStat");
		Assert.DoesNotContain("Štatistika:", obrazovka());
	}

	[Fact]
	public void pauzaZastaviCasAZobraziClonu()
	{
		start(ludia("Jana","Bob"));
		Program.vykonaj("pauza");
		// While paused, timeScale is 0, so a frame adds nothing to Time.time.
		float cas=Time.time;
		Program.vykonaj("");
		Assert.Equal(cas,Time.time);
		Assert.Contains("*** Pauza ***", obrazovka());
		Program.vykonaj("pauza");
		Assert.Equal(1,Time.timeScale);
		Assert.DoesNotContain("Pauza", obrazovka());
	}

	[Fact]
	public void escapeOtvoriDialogAVoVysledkochOdide()
	{
		start(ludia("Jana","Bob"));
		Program.vykonaj("esc");
		Assert.Contains("== Ukončenie ==\nPrerušiť hru?\n[Áno]\n[Nie]\n", obrazovka());
		Program.vykonaj("Nie");
		Assert.DoesNotContain("Ukončenie", obrazovka());
		// This runs two frames: escape opens the dialog, then its Áno button is clicked.
		Program.vykonaj("esc Áno");
		Assert.Equal("hlMenu",SceneManager.nacitana);
		StavHry stav=ludia("Jana","Bob");
		stav.koniecHry=true;
		start(stav);
		// After the game has ended, escape alone is expected to leave.
		Program.vykonaj("esc");
		Assert.Equal("hlMenu",SceneManager.nacitana);
	}

	[Fact]
	public void plnaVerziaOtvoriObchod()
	{
		start(ludia("Jana","Bob"));
		StringWriter vystup=new StringWriter();
		TextWriter povodny=Console.Out;
		// The OpenURL stub prints to the console, so the output is captured.
		Console.SetOut(vystup);
		try
		{
			Program.vykonaj("plnaVerzia");
		}
		finally
		{
			Console.SetOut(povodny);
		}
		Assert.StartsWith("OpenURL: https://play.google.com/store/apps/details?id=", vystup.ToString());
	}

	[Fact]
	public void tahOd350SaZapocitaMensiNie()
	{
		start(ludia("Jana","Bob"));
		tah(350);
		tah(349);
		Assert.Equal(350,hraci().getHrac(0).getBody());
		Assert.Equal(350,hraci().getHrac(0).getMaxPlatnyHod());
		Assert.Equal(0,hraci().getHrac(1).getBody());
		Assert.Contains("Kolo: 2", obrazovka());
	}

	[Fact]
	public void hraKonciPoKoleAPoradieSaDeli()
	{
		StavHry stav=ludia("Jana","Bob","Cyril");
		stav.bodovaHranica=500;
		start(stav);
		tah(500);
		tah(500);
		Assert.DoesNotContain("1. ", obrazovka());
		// setBody changes the current player, Cyril, before his turn ends with 0.
		hraci().setBody(300);
		tah(0);
		// Equal scores are expected to share place 1, and once the results show, no listed button
		// is expected to be active.
		Assert.Contains("  1. Bob\t500\n  1. Jana\t500\n  2. Cyril\t300\n", obrazovka());
		Assert.Contains("tlačidlá: \n", obrazovka());
	}

	[Fact]
	public void zavretieVysledkovANovaHra()
	{
		StavHry stav=ludia("Jana","Bob");
		stav.bodovaHranica=500;
		start(stav);
		tah(600);
		tah(400);
		Program.vykonaj("closeVyhodnotenie");
		Assert.Contains("tlačidlá: novaHra (Nová hra)", obrazovka());
		// Closing the results is expected to leave the curtain up, with only novaHra active.
		Assert.Contains("*** Pauza ***", obrazovka());
		Program.vykonaj("novaHra pauza");
		Assert.StartsWith("------\nKolo: 1   Hranica: 500\nJana: 0   Hod: 0\n", obrazovka());
		Assert.Equal(0,hraci().getHrac(1).getBody());
		Assert.False(nastavenia.varStavHry.koniecHry);
	}

	[Fact]
	public void ukoncenieUloziANovyStartPokracuje()
	{
		start(ludia("Jana","Bob"));
		tah(400);
		// OnApplicationQuit is expected to save the game, which nacitajStavHry then reads back
		// from the temporary folder.
		Slucka.koniec();
		start(nastavenia.nacitajStavHry());
		Assert.Equal("Jana",hraci().getMeno(0));
		Assert.Equal(400,hraci().getHrac(0).getBody());
		// Bob is on turn after Jana's finished turn.
		Assert.StartsWith("------\nKolo: 1   Hranica: 10000\nBob: 0   Hod: 0\n", obrazovka());
	}

	[Theory]
	[InlineData(new[]{1}, 100, true)]
	[InlineData(new[]{5,5}, 100, true)]
	[InlineData(new[]{3,3,3}, 300, true)]
	[InlineData(new[]{1,1,1}, 1000, true)]
	[InlineData(new[]{4,4,4,4,4}, 1600, true)]
	[InlineData(new[]{1,2,3,4,5,6}, 1500, true)]
	[InlineData(new[]{2,2,3,3,6,6}, 1000, true)]
	[InlineData(new[]{2,2,2,5,5,5}, 700, true)]
	[InlineData(new[]{1,2}, 100, false)]
	public void bodovanieVyberu(int[] tvare, int body, bool mozeHodit)
	{
		start(ludia("Jana","Bob"));
		Program.vykonaj("hodKockami");
		// The given faces are padded with 2,3,4,6,2 up to six dice, and then dice 1 to n are
		// clicked, so only the given faces are scored. For example, {4,4,4,4,4} gives 400 << 2 =
		// 1600 and {2,2,2,5,5,5} gives 200 + 500 = 700. {1,2} gives 100 but blocks the next throw,
		// since the 2 does not score.
		hod(tvare.Concat(new[]{2,3,4,6,2}).Take(6).ToArray());
		Program.vykonaj(string.Join(" ",Enumerable.Range(1,tvare.Length)));
		Assert.Equal(body,skript.allK.bodyAktualHodu);
		Assert.Equal(mozeHodit,skript.allK.jePovolenyHod);
	}

	[Fact]
	public void tahClovekaKliknutim()
	{
		start(ludia("Jana","Bob"));
		// Clicking a die that has no value gives it a random rotation. The stub's Rigidbody is
		// always asleep, so the next Update reads a face from that rotation.
		Program.vykonaj("hodKockami 1 2 3 4 5 6");
		Assert.All(skript.allK.k, d=>Assert.InRange(d.ustalenaHodnotaKocky,0,5));
		Assert.Contains("tlačidlá: dalsiHrac", obrazovka());
		hod(1,5,2,2,3,4);
		Program.vykonaj("1 2");
		// The 1 and the 5 give 100 + 50 = 150.
		Assert.Contains("Hod: 150\n> Málo\nkocky: 1* 5* 2 2 3 4\ntlačidlá: hodKockami (Hoď), dalsiHrac (Ďalší)\n", obrazovka());
		Program.vykonaj("hodKockami");
		// x marks dice put aside, and - marks dice not yet thrown.
		Assert.Contains("kocky: x1* x5* - - - -\n", obrazovka());
		hod(1,1,5,5);
		Program.vykonaj("3 4 5 6");
		// The new 1,1,5,5 add 300 to the 150 kept.
		Assert.Contains("Hod: 450\n> Stačí\n", obrazovka());
		Program.vykonaj("dalsiHrac");
		Assert.Equal(450,hraci().getHrac(0).getBody());
	}

	[Fact]
	public void bezBodovAleboBankrot()
	{
		start(ludia("Jana","Bob"));
		hraci().setBody(1000);
		Program.vykonaj("hodKockami");
		// A throw with no scoring die while points are held is expected to mean bankruptcy,
		// dropping 1000 to 0.
		hod(2,2,3,3,4,6);
		Assert.Contains("Hod: 0\n> BANKROT\n", obrazovka());
		Assert.Equal(0,hraci().getBody());
		Assert.Equal(1,hraci().getHrac(0).getPocBankrotov());
		// s bodmi v tahu je to len nic a body hraca ostanu
		Program.vykonaj("dalsiHrac");
		hraci().setBody(1000);
		Program.vykonaj("hodKockami");
		hod(1,2,3,3,4,6);
		Program.vykonaj("1 hodKockami");
		// After 100 is set aside, a throw with nothing scoring is expected to void the turn but
		// keep Bob's 1000.
		hod(2,3,4,6,6);
		Assert.Contains("> nič\n", obrazovka());
		Assert.Equal(1000,hraci().getBody());
		Assert.Equal(1,hraci().getHrac(1).getPocNulovychHodov());
		Assert.Equal(100,hraci().getHrac(1).getMaxNeplatnyHod());
	}

	[Fact]
	public void vsetkySestOdlozenychDaNovyHodSBodmi()
	{
		start(ludia("Jana","Bob"));
		Program.vykonaj("hodKockami");
		hod(1,1,1,5,5,5);
		Program.vykonaj("1 2 3 4 5 6 hodKockami");
		// Three 1s give 1000 and three 5s give 500. With all six dice set aside, the next throw is
		// expected to use all six again.
		Assert.Contains("Hod: 1500\n> Označte kocky\nkocky: - - - - - -\n", obrazovka());
		hod(1,2,2,3,4,6);
		Program.vykonaj("1");
		// The 1 adds 100 to the 1500 kept.
		Assert.Equal(1600,skript.allK.bodyAktualHodu);
	}

	[Fact]
	public void tahPocitacaAzPoOdovzdanie()
	{
		start(new StavHry{hraci=new Hraci(new Hrac("PC",TextSkript.POCITAC),new Hrac("Jana",TextSkript.CLOVEK))});
		// The computer plays first and is expected to have passed the turn to Jana during start.
		Assert.Equal(1,hraci().getAktualHrac());
		Assert.Contains("-->PC:\r\nhodené: ", nastavenia.varStavHry.logAutomatu);
		Assert.Contains("zvolené: ", nastavenia.varStavHry.logAutomatu);
		Assert.Contains("Jana: 0   Hod: 0\n", obrazovka());
		// v poslednom kole pocitac dohana najvyssie skore, nie posledne nad hranicou
		UnityEngine.Random.InitState(1);
		start(new StavHry{bodovaHranica=500, hraci=new Hraci(new Hrac("Jana",TextSkript.CLOVEK),new Hrac("Bob",TextSkript.CLOVEK),new Hrac("PC",TextSkript.POCITAC))});
		tah(2000);
		tah(600);
		// The computer, last in the round, is expected to end with 0 or with at least the leader's
		// 2000.
		Assert.True(hraci().getHrac(2).getBody() is 0 or >=2000);
	}
}

/*
 * Runs one Unity dice-game scene: it lays out the UI and six dice, plays each turn for human and
 * computer players, scores throws, and shows ads between turns. A turn goes through hodKockami to
 * throw, SpracujSelekt for each clicked die, dokoncHodKockami to judge the throw, and dalsiHrac to
 * bank the points and pass the turn. Computer players make the same calls from the algoritmus
 * coroutine. Dice state lives in allK and game state in the static nastavenia.varStavHry, which
 * nearly every method reads and writes. Helper coroutines signal they are busy through the shared
 * SubBezi flag, and pausing sets Time.timeScale to 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

using System.IO;
using  UnityEngine.Advertisements;

[RequireComponent(typeof(AudioSource))]
public class TextSkript : MonoBehaviour
{
	/// <summary>
	/// Indexes into the zvuk array, which comes from GetComponents&lt;AudioSource&gt;, so each
	/// value depends on the order of the AudioSource components on this GameObject.
	/// </summary>
	private const byte zvSelect=0, zvHore=1, zvDeselect=2,zvTaDa=3, zvBankrot=4, zvNic=5, zvNext=6, zvPotlesk=7; //indexovanie zvukov
	/// <summary>
	/// The default texts are replaced from the language file in nastavJazyk; the quit dialog
	/// compares txtMaloStaci against these two strings to tell whether the last throw scored
	/// nothing.
	/// </summary>
	string hlaskaNic="nič"; 
	string hlaskaBANKROT="BANKROT";
	/// <summary>
	/// Each panel has a shown and a hidden position. The hidden position of the statistics and
	/// results panels is one screen width minus 1 px to the left.
	/// </summary>
	private Vector3 startPolohaPaneluHracov, endPolohaPaneluHracov, polohaStatistiky, newPolohaStatistiky, polohaVyhodnotenia, newPolohaVyhodnotenia, startPolohaLogu, endPolohaLogu;
	private bool panelHracovIsOpen=false, panelLoguIsOpen=false, statIsOpen=false;
	//mozne nastavenia:
	public Dieces allK;	// vsetky kocky a pod.
	/// <summary>
	/// Copy of the current player's type, refreshed at the start of every turn; the two
	/// button-enabling methods only make buttons clickable when it is CLOVEK.
	/// </summary>
	public int PCaleboClovek=CLOVEK; //na zaciatku default
	AudioSource[] zvuk; 
	public const int CLOVEK=0, POCITAC=1;
	/// <summary>
	/// Score step for ads: an ad is due each time the running score passes another multiple of this
	/// value.
	/// </summary>
	const int freqR = 3000;
	private GameObject panelHracov, panelLogu, tlNovaHra, clona, tlPauza;
	/// <summary>
	/// mozemOpakovatHod is set by vyselektujN when the computer has set dice aside; koniecHodu ends
	/// the computer's turn loop in algoritmus.
	/// </summary>
	private bool mozemOpakovatHod=false, koniecHodu=false;
	/// <summary>
	/// Busy flag shared by all selection coroutines; algoritmus polls it to wait for each one, so
	/// only one of them may run at a time or the first to finish clears it early.
	/// </summary>
	private bool SubBezi=false;
	private Canvas canvas;
	private bool zobrazDialogUkoncenia=false;
	/// <summary>
	/// Copy of the player list, filled in nastavNovuHru and sorted in place by vyhodnotenie for the
	/// results table.
	/// </summary>
	private Hrac[] arrayHraci;
 	/// <summary>
 	/// Highest score seen among players who reached the point limit; the computer uses it to decide
 	/// whether it is still behind.
 	/// </summary>
 	private int bodyAktualnehoVitaza;
	private Lang LMan;
	public GoogleAnalyticsV3 googleAnalytics;
	private GoogleMobileAds.Api.BannerView bannerView;
	private GoogleMobileAds.Api.InterstitialAd interstitial;
	/// <summary>
	/// Alternates between the video ad and the interstitial each time an ad is shown.
	/// </summary>
	private bool nasledujeVideoReklama = false;
	public string zoneId = "video";
	/// <summary>
	/// Tracks whether the banner is visible; dalsiHrac flips it every turn, so the banner shows on
	/// every other turn.
	/// </summary>
	private bool zobrazenyBanner=true;
	/// <summary>
	/// Next multiple of freqR at which an ad is due; it starts at 1, so the first ad comes at 3000
	/// points.
	/// </summary>
	int cisloReklamy = 1;
	
	void Start ()
	{
		// Keeps the screen from dimming during long computer turns.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Sized to the player count before nastavNovuHru fills it.
		arrayHraci=new Hrac[nastavenia.varStavHry.hraci.getPocetHracov()];
		// Runs early so the labels hold their translated text and hlaskaNic and hlaskaBANKROT are
		// localized before any comparison against them.
		nastavJazyk();
		// GameObject.Find only returns active objects, so the new-game button and the curtain must
		// be found before they are deactivated.
		tlNovaHra=GameObject.Find("tlNovaHra");
		tlNovaHra.SetActive(false);
		GameObject.Find("txtNazov").GetComponentInChildren<Text>().text=googleAnalytics.productName;
		GameObject.Find("txtVerzia").GetComponentInChildren<Text>().text="v"+GoogleAnalyticsV3.bundleVersion;
		tlPauza=GameObject.Find("tlPauza");
		clona=GameObject.Find("Clona");
		clona.SetActive(false);
		polohaStatistiky = GameObject.Find("PanelStatistika").transform.position;
		newPolohaStatistiky = polohaStatistiky;
		// Moves the panel off-screen to the left; openStat restores the saved position instead of
		// animating.
		newPolohaStatistiky.x = polohaStatistiky.x - Screen.width + 1;
		GameObject.Find("PanelStatistika").transform.position = newPolohaStatistiky;
		
		polohaVyhodnotenia = GameObject.Find("PanelVyhodnotenie").transform.position;
		newPolohaVyhodnotenia = polohaVyhodnotenia;
		newPolohaVyhodnotenia.x = polohaVyhodnotenia.x - Screen.width + 1;
		GameObject.Find("PanelVyhodnotenie").transform.position = newPolohaVyhodnotenia;
		
		panelHracov=GameObject.Find("PanelHracov");
		canvas = GameObject.Find("Canvas").GetComponent<Canvas>();
		int margin=100; //px
		// Half the margin, scaled to the canvas: with scaleFactor 2 this gives 100 px, and the
		// players panel then drops 200 px.
		int pomMarg= (int)((margin/2)*canvas.scaleFactor);
		// Start stops here with an exception unless FREE_ver is set, so none of the later setup
		// runs in that case.
		if(!googleAnalytics.FREE_ver)
		{
			throw new System.ArgumentException("Existuje direktiva FREE, ale GAv3 nema nastavene FREE_ver");
		}
		panelHracov.transform.position=new Vector3(panelHracov.transform.position.x, panelHracov.transform.position.y-2*pomMarg, panelHracov.transform.position.z);
		GameObject.Find("PanelLog").GetComponent<RectTransform>().offsetMax=new Vector2(GameObject.Find("PanelLog").GetComponent<RectTransform>().offsetMax.x, -margin);
		RectTransform thisRect = panelHracov.GetComponent<RectTransform>();
		startPolohaPaneluHracov=panelHracov.transform.position;
		endPolohaPaneluHracov=startPolohaPaneluHracov;
		// The panel slides right by its own width in screen pixels; the log panel below slides
		// left the same way.
		endPolohaPaneluHracov.x=endPolohaPaneluHracov.x+thisRect.rect.width * canvas.scaleFactor;
		
		panelLogu=GameObject.Find("PanelLog");
		thisRect = panelLogu.GetComponent<RectTransform>();
		startPolohaLogu=panelLogu.transform.position;
		endPolohaLogu=startPolohaLogu;
		endPolohaLogu.x=endPolohaLogu.x-thisRect.rect.width * canvas.scaleFactor;
		//--------
		
		zvuk=GetComponents<AudioSource>();	
		// The helper texts are hidden, not cleared, so txtInfo and txtPChlaska still write to
		// them.
		if(nastavenia.varStavHry.pomTexty)
		{
			GameObject.Find("txtMaloStaci").GetComponent<Text>().enabled=true;
			GameObject.Find("txtPChlaska").GetComponent<Text>().enabled=true;
		}	
		else
		{
			GameObject.Find("txtMaloStaci").GetComponent<Text>().enabled=false;
			GameObject.Find("txtPChlaska").GetComponent<Text>().enabled=false;
		}
		
		// The Dieces helper receives three sound sources. The six Die components must be named
		// kocka1 to kocka6 in the scene.
		allK=new Dieces(zvuk[zvSelect], zvuk[zvDeselect], zvuk[3]);//zvuk[0]=kliknutie, zvuk[2]=deselect, zvuk[3]=treskanie
		for(int i=0;i<6;i++)
			allK.k[i]= GameObject.Find("kocka" + (i+1)).GetComponent<Die>();
		
		// Graphics setting 0 picks a cheap mobile vertex-lit shader for the dice; any other value
		// uses the Standard shader.
		if(nastavenia.varStavHry.Grafika==0)
		{
			for(int i=0;i<6;i++)
			   allK.k[i].GetComponent<Renderer>().material.shader=Shader.Find("Mobile/VertexLit (Only Directional Lights)");
		}
		else
		{
			for(int i=0;i<6;i++)
			   allK.k[i].GetComponent<Renderer>().material.shader=Shader.Find("Standard");
		}
		// Shifts the three control buttons and the new-game button down by the same scaled
		// half-margin as the banner space.
		GameObject.Find("tlDalsi").transform.position=new Vector3(GameObject.Find("tlDalsi").transform.position.x,GameObject.Find("tlDalsi").transform.position.y-pomMarg,GameObject.Find("tlDalsi").transform.position.z);
		GameObject.Find("tlHod").transform.position=new Vector3(GameObject.Find("tlHod").transform.position.x,GameObject.Find("tlHod").transform.position.y-pomMarg,GameObject.Find("tlHod").transform.position.z);
		GameObject.Find("tlPauza").transform.position=new Vector3(GameObject.Find("tlPauza").transform.position.x,GameObject.Find("tlPauza").transform.position.y-pomMarg,GameObject.Find("tlPauza").transform.position.z);
		tlNovaHra.transform.position=new Vector3(tlNovaHra.transform.position.x,tlNovaHra.transform.position.y-pomMarg,tlNovaHra.transform.position.z);
		
		// Ads are requested before nastavNovuHru, because a computer first player starts
		// algoritmus at once, and that path later calls bannerView and interstitial.
		RequestBanner();
		RequestInterstitial();
		nastavNovuHru();
	}
	void Update ()
	{
		// Escape is ignored while the pause curtain is up. After a finished game, back at player
		// 0, it returns straight to the menu; otherwise it opens the quit dialog drawn in OnGUI.
		if(Input.GetKey("escape"))
		{
			if(!clona.activeSelf)
			{
				if(nastavenia.varStavHry.hraci.getAktualHrac() == 0 && nastavenia.varStavHry.koniecHry == true)
				{
					bannerView.Destroy ();
					interstitial.Destroy ();
					SceneManager.LoadScene ("hlMenu");
				}
				else
				{
					zobrazDialogUkoncenia=true;	
				}			
			}	
			
		}
		// Both panels are refilled every frame while open, so they always show current scores and
		// statistics.
		if(panelHracovIsOpen)vyplnZoznamHracov();
		if(statIsOpen)vyplnStatistiku();
	}
	
	
	public void ShowAd5s ()
	{
		if (Advertisement.IsReady("video"))
		{
			// HandleShowResult is empty, so the result of the video is ignored.
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("video", options);
		}
	}
	
	public void ShowAdFull ()
	{
		if (Advertisement.IsReady("rewardedVideo"))
		{
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideo", options);
		}
	}


	void HandleShowResult (ShowResult result)
	{ }
	
	/// <summary>
	/// Fills the round, limit and player UI from game state and starts the first turn. Limits of
	/// 100000 or more are shown as unlimited.
	/// </summary>
	private void nastavNovuHru()
	{
		GameObject.Find("txtPocetKol").GetComponent<Text>().text=nastavenia.varStavHry.cisloKola.ToString();
		if(nastavenia.varStavHry.bodovaHranica<100000)
				GameObject.Find("txtHranica").GetComponent<Text>().text = nastavenia.varStavHry.bodovaHranica.ToString();
		else
				GameObject.Find("txtHranica").GetComponent<Text>().text = LMan.getString("bezObmedzenia");
				
		// getHrac(i) fills the copy, and nextHrac is called once per player.
		for(int i=0;i<nastavenia.varStavHry.hraci.getPocetHracov();i++)
		{
			arrayHraci[i]=nastavenia.varStavHry.hraci.getHrac(i);
			nastavenia.varStavHry.hraci.nextHrac();
		}
		vyplnZoznamHracov();
		povolenieDalsieho(false);
		povolenieHodu(true);
		koniecHodu = true;
		GameObject.Find("txtMenoHraca").GetComponent<Text>().text=nastavenia.varStavHry.hraci.getMeno();
		GameObject.Find("txtSumar").GetComponent<Text>().text=nastavenia.varStavHry.hraci.getBody().ToString();
		PCaleboClovek=nastavenia.varStavHry.hraci.getHrac(nastavenia.varStavHry.hraci.getAktualHrac()).getTypHraca();
		povolenieDalsieho(false);
		povolenieHodu(true);
		koniecHodu = true;
		// A computer first player starts playing immediately, without any input.
		if(PCaleboClovek==POCITAC)
		{
			pridajDoLogu ("-->"+nastavenia.varStavHry.hraci.getMeno()+":\r\n");
			StartCoroutine(algoritmus());
			txtPChlaska(LMan.getString("Hadzem"),Color.green);
		}
	}
	
	private void nastavJazyk()
	{
		
		// Loads lang.xml from the data folder for the language chosen in settings; every label
		// below is looked up by its key.
		LMan=new Lang (Path.Combine (Application.dataPath, "lang.xml"),nastavenia.list[nastavenia.varStavHry.indexJazyka],false);
		GameObject.Find("txtHlMeno").GetComponentInChildren<Text>().text=LMan.getString("txtHlMeno");
		GameObject.Find("txtHlBody").GetComponentInChildren<Text>().text=LMan.getString("txtHlBody");
		GameObject.Find("txtPopisPoctu").GetComponentInChildren<Text>().text=LMan.getString("txtPopisPoctu");
		GameObject.Find("txtPopisHranice").GetComponentInChildren<Text>().text=LMan.getString("txtPopisHranice");
		GameObject.Find("txtPopisHod").GetComponent<Text>().text=LMan.getString("txtPopisHod");
		GameObject.Find("tlStatistika").GetComponentInChildren<Text>().text=LMan.getString("tlStatistika");
		GameObject.Find("Lista").GetComponentInChildren<Text>().text=LMan.getString("Lista");
		GameObject.Find("Info").GetComponentInChildren<Text>().text=LMan.getString("Info");
		GameObject.Find("tlZavri").GetComponentInChildren<Text>().text=LMan.getString("tlZavri");
		GameObject.Find("tlVyhodnZavri").GetComponentInChildren<Text>().text=LMan.getString("tlZavri");
		GameObject.Find("ListaStat").GetComponentInChildren<Text>().text=LMan.getString("ListaStat");
		GameObject.Find("txtHlStatMeno").GetComponentInChildren<Text>().text=LMan.getString("txtHlMeno");
		GameObject.Find("txtHlHody").GetComponentInChildren<Text>().text=LMan.getString("txtHlHody");
		GameObject.Find("txtHlNulove").GetComponentInChildren<Text>().text=LMan.getString("txtHlNulove");
		GameObject.Find("txtHlBankroty").GetComponentInChildren<Text>().text=LMan.getString("txtHlBankroty");
		GameObject.Find("txtHlMaxPlatny").GetComponentInChildren<Text>().text=LMan.getString("txtHlMaxPlatny");
		GameObject.Find("txtHlMaxNeplatny").GetComponentInChildren<Text>().text=LMan.getString("txtHlMaxNeplatny");
		GameObject.Find("tlHod").GetComponentInChildren<Text>().text=LMan.getString("tlHod");
		GameObject.Find("tlDalsi").GetComponentInChildren<Text>().text=LMan.getString("tlDalsi");
		GameObject.Find("tlNovaHra").GetComponentInChildren<Text>().text=LMan.getString("newGame");
		GameObject.Find("txtPauza").GetComponentInChildren<Text>().text=LMan.getString("Pauza");
		GameObject.Find("tlPlnaVerzia").GetComponentInChildren<Text>().text=LMan.getString("bezReklamy");
		hlaskaBANKROT=LMan.getString("Bankrot");
		hlaskaNic=LMan.getString("Nic");
	}
	
	void OnGUI()
	{
		// Window spans the screen width minus a 200-unit scaled margin on each side.
		Rect windowRect = new Rect((canvas.scaleFactor)*200,(canvas.scaleFactor)*300, (Screen.width) - 2*(canvas.scaleFactor)*200, (canvas.scaleFactor)*600);
		if(zobrazDialogUkoncenia)windowRect=GUI.ModalWindow (0, windowRect, ukoncovacieOkno,LMan.getString("Ukoncenie"));
	}
	private void ukoncovacieOkno(int windowID)
	{
		int marginY=390;
		Rect menaRect = new Rect(0,(canvas.scaleFactor)*80, (Screen.width) - 2*(canvas.scaleFactor)*200, (canvas.scaleFactor)*400);
		int fontSiz = (int)((canvas.scaleFactor)*120);
		GUIStyle normal = GUI.skin.GetStyle("Label");
		GUIStyle buttonNormal = GUI.skin.GetStyle("Button");
		normal.fontSize = fontSiz;
		normal.alignment = TextAnchor.UpperCenter;
		buttonNormal.fontSize = fontSiz;
		GUI.color = Color.green;
		GUI.Label(menaRect, LMan.getString("Prerusenie"),normal);
		GUI.color = Color.yellow;
		if (GUI.Button(new Rect(menaRect.width / 2 - (canvas.scaleFactor)*350, (canvas.scaleFactor)*marginY, (canvas.scaleFactor)*300, (canvas.scaleFactor)*160), LMan.getString("Ano"))) 
		{
			// If the last throw scored nothing or went bankrupt, the turn is passed before
			// leaving, so the next player is the current one when the game resumes.
			if(GameObject.Find("txtMaloStaci").GetComponent<Text>().text==hlaskaNic || GameObject.Find("txtMaloStaci").GetComponent<Text>().text==hlaskaBANKROT) 
			{
				dalsiHrac();
			}
			// The ad objects are destroyed before the menu scene loads.
			bannerView.Destroy();
			interstitial.Destroy();
			zobrazDialogUkoncenia=false;		
			pridajDoLogu("------- STOP -------\r\n");
			SceneManager.LoadScene("hlMenu");
			
		}
		else if (GUI.Button(new Rect(menaRect.width / 2 + (canvas.scaleFactor)*50, (canvas.scaleFactor)*marginY,(canvas.scaleFactor)*300, (canvas.scaleFactor)*160), LMan.getString("Nie")))
			zobrazDialogUkoncenia=false;
	}

		
	IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
	{
		
		float i = 0.0f;
		// i runs from 0 to 1 over `time` seconds. With time 0.3 and 60 fps, each frame adds about
		// 0.056, so the move takes about 18 frames. Time.deltaTime is 0 while paused, which
		// freezes the slide.
		float rate = 1.0f/time;
		while(i <1.0f)
		{
			
			i += Time.deltaTime * rate;
			thisTransform.position=	Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
		// The pause button comes back only after a slide ends with the players panel closed.
		if(panelHracovIsOpen==false)tlPauza.SetActive(true);
		
	}
	IEnumerator ZoomObject(Transform thisTransform)
	{
		Vector3 pomoc = default(Vector3);
		double uhol;
		// The angle goes from 90° down to 0° in 46 steps, so the cosine, and with it the scale,
		// grows from about 0 to 1 over roughly 0.46 s of game time.
		for(double i=45;i>=0;i--)
		{
			uhol=DegreeToRadian(i*2);
			pomoc.x=Mathf.Cos((float)uhol);
			pomoc.y=Mathf.Cos((float)uhol);
			pomoc.z=Mathf.Cos((float)uhol);
			thisTransform.localScale=pomoc;
			yield return new WaitForSeconds(0.01f);
		}
	}
	double DegreeToRadian(double angle)
	{
		return System.Math.PI * angle /180.0;
	}
	
	
	private void openPanelHracov()
	{
		// The pause button is hidden while the players panel is open; MoveObject brings it back
		// once the panel closes.
		StartCoroutine (MoveObject (panelHracov.transform, startPolohaPaneluHracov, endPolohaPaneluHracov, 0.3f));
		panelHracovIsOpen=true;
		tlPauza.SetActive(false);
	}
	private void closePanelHracov()
	{
		StartCoroutine (MoveObject (panelHracov.transform, endPolohaPaneluHracov, startPolohaPaneluHracov, 0.3f));
		panelHracovIsOpen=false;
	}
	public void uchoPaneluHracov()
	{
		if(panelHracovIsOpen==false)openPanelHracov();
		else closePanelHracov();
	}
	private void openPanelLogu()
	{
		StartCoroutine (MoveObject (panelLogu.transform, startPolohaLogu, endPolohaLogu, 0.3f));
		panelLoguIsOpen=true;
	}
	private void closePanelLogu()
	{
		StartCoroutine (MoveObject (panelLogu.transform, endPolohaLogu, startPolohaLogu, 0.3f));
		panelLoguIsOpen=false;
	}
	public void uchoLogu()
	{
		if(panelLoguIsOpen==false)openPanelLogu();
		else closePanelLogu();
	}
	
	private void vyplnZoznamHracov()
	{
		Text menaHracov=GameObject.Find("txtMenaHracov").GetComponent<Text>();
		Text bodyHracov = GameObject.Find("txtBodyHracov").GetComponent<Text>();
		menaHracov.text = string.Empty;
		bodyHracov.text=string.Empty;
		for(int i=0;i<nastavenia.varStavHry.hraci.getPocetHracov();i++)
		{
			menaHracov.text=menaHracov.text+nastavenia.varStavHry.hraci.getMeno(i)+"\r\n";
			bodyHracov.text=bodyHracov.text+nastavenia.varStavHry.hraci.getHrac(i).getBody()+"\r\n";
		}
	}	
	private void vyplnStatistiku()
	{
		Text mena=GameObject.Find("txtStMena").GetComponent<Text>();
		Text hody=GameObject.Find("txtStHody").GetComponent<Text>();
		Text nulove = GameObject.Find("txtStNulove").GetComponent<Text>();
		Text bankroty = GameObject.Find("txtStBankroty").GetComponent<Text>();
		Text maxP = GameObject.Find("txtStMaxPlatny").GetComponent<Text>();
		Text maxN = GameObject.Find("txtStMaxNeplatny").GetComponent<Text>();
		mena.text = string.Empty;
		hody.text=string.Empty;
		nulove.text=string.Empty;
		bankroty.text=string.Empty;
		maxP.text = string.Empty;
		maxN.text = string.Empty;
		for(int i=0;i<nastavenia.varStavHry.hraci.getPocetHracov();i++)
		{
			mena.text=mena.text+nastavenia.varStavHry.hraci.getMeno(i)+"\r\n";
			hody.text=hody.text+nastavenia.varStavHry.hraci.getHrac(i).getPocHodov()+"\r\n";
			nulove.text = nulove.text + nastavenia.varStavHry.hraci.getHrac(i).getPocNulovychHodov() + "\r\n";
			bankroty.text = bankroty.text + nastavenia.varStavHry.hraci.getHrac(i).getPocBankrotov() + "\r\n";
			maxP.text = maxP.text + nastavenia.varStavHry.hraci.getHrac(i).getMaxPlatnyHod() + "\r\n";
			maxN.text = maxN.text + nastavenia.varStavHry.hraci.getHrac(i).getMaxNeplatnyHod() + "\r\n";
		}
	}	
	public void openStat()
	{
		// The panel is shown and hidden by jumping between its two saved positions.
		GameObject.Find("PanelStatistika").transform.position=polohaStatistiky;
		statIsOpen=true;
	}
	
	public void closeStat()
	{
		GameObject.Find("PanelStatistika").transform.position=newPolohaStatistiky;
		statIsOpen=false;
	}
	
	
	private void openVyhodnotenie()
	{
		GameObject.Find("PanelVyhodnotenie").transform.position=polohaVyhodnotenia;
		prehrajZvuk(zvPotlesk);
		StartCoroutine(ZoomObject(GameObject.Find("PanelVyhodnotenie").transform));
	}
	
	/// <summary>
	/// After the results panel closes, one ad is shown (video, or interstitial when one has loaded
	/// and it is not the video's turn), and then the game is paused behind the curtain.
	/// </summary>
	public void closeVyhodnotenie()
	{
		GameObject.Find("PanelVyhodnotenie").transform.position=newPolohaVyhodnotenia;
		tlNovaHra.SetActive(true);
		if (interstitial.IsLoaded()) 
		{	
			if(nasledujeVideoReklama)ShowAd5s();
			else interstitial.Show();
        } 
		else
		{
			ShowAd5s();
		}
		nasledujeVideoReklama = !nasledujeVideoReklama;
		zobrazClonu();
	}
	
	
	void OnApplicationQuit()
	{
		pridajDoLogu("------- STOP -------\r\n");
		nastavenia.ulozStavHry();
	}	
	/// <summary>
	/// Waits before the move. With rate = oneskorenie/time, i reaches oneskorenie after exactly
	/// `time` seconds whatever oneskorenie is: time 0.5 and oneskorenie 1 give rate 2, a 0.5 s
	/// wait, then a 0.5 s move.
	/// </summary>
	IEnumerator MoveObjectLate(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time, float oneskorenie)//oneskorenie=cislo od 1 do x
	{
		float i = 0.0f;
		float rate = oneskorenie/time;
		while(i <oneskorenie)
		{	
			i += Time.deltaTime * rate;
			yield return null;
		}
		StartCoroutine(MoveObject(thisTransform, startPos, endPos, time));
	}
	
	/// <summary>
	/// Toggles the pause. Resuming also requests a new interstitial, because a shown interstitial
	/// cannot be shown again.
	/// </summary>
	void zobrazClonu()
	{
		
		if(Time.timeScale==0)
		{
			clona.SetActive(false);
			Time.timeScale = 1;
			if(panelHracovIsOpen) tlPauza.SetActive(false);
			RequestInterstitial();
			
		}
		else
		{
			Time.timeScale = 0;
			clona.SetActive(true);
			if(panelHracovIsOpen) tlPauza.SetActive(true);
		}
	}
	public void pauza()
	{
		zobrazClonu();
		// A video ad is offered only when the toggle has just paused the game.
		if(Time.timeScale == 0f)
		    ShowAd5s();
	}
	public void novaHra()
	{
		// Resets ad pacing and the leader score, which are kept in this component and not in the
		// shared game state.
		cisloReklamy = 1;
		bodyAktualnehoVitaza=0;
		nastavenia.varStavHry.novaHra();
		tlNovaHra.SetActive(false);
		nastavNovuHru();
	}	
	public void hodKockami()
	{
		int pomoc=0;
		// Both buttons stay disabled until the throw is judged or a die is selected.
		prehrajZvuk(zvHore);
		povolenieDalsieho(false);povolenieHodu(false);
		
		allK.jePovolenySelect=true;allK.pocSelected=0;
		// priratajHod records the throw in the current player's statistics.
		nastavenia.varStavHry.hraci.getHrac(nastavenia.varStavHry.hraci.getAktualHrac()).priratajHod();
		for(int i=0;i<6;i++)
			if(allK.k[i].isSelected)pomoc++;
	
		// All six dice set aside means every die scored: every die is unlocked, coloured green
		// again and all combination flags are cleared, so the player throws all six again.
		if(pomoc==6)
		{    
			for(int i=0;i<6;i++)
				allK.pocVybratychHodnot[i]=0;
			foreach(Die des in allK.k)
			{
				des.isEnabled=true;
				des.isSelected=false;
				des.ustalenaHodnotaKocky=-1;
				des.nastavTexturu(Resources.Load("Textures/d6/d6-green-dots") as Texture);
			}

			allK.pocSelected = 0;
			allK.jePostupka=false;
			allK.suTriPary=false;
			allK.suDveTrojice=false;	
		}
		
		for(int i=0;i<6;i++)
			allK.pocVybratychHodnot[i]=0;

		// Locked dice are skipped. Dice selected since the last throw become locked (red) and move
		// to their set-aside slot after a 0.5 s delay. The rest return to their start position as
		// kinematic bodies with value -1, which means not yet thrown.
		for(int i=0;i<6;i++)
		{
			if(!allK.k[i].isEnabled)continue;
				
			if(allK.k[i].isSelected)
			{
				allK.k[i].isEnabled=false;
				allK.k[i].nastavTexturu(Resources.Load("Textures/d6/d6-red-dots") as Texture);
				StartCoroutine(MoveObjectLate(allK.k[i].transform, allK.k[i].transform.position, allK.odkladaciaPoloha[i], 0.5f, 1f));
			}
			else
			{
				StartCoroutine(MoveObject(allK.k[i].transform, allK.k[i].transform.position, allK.startPoloha[i], 0.5f));	
				allK.k[i].GetComponent<Rigidbody>().useGravity = false;
				allK.k[i].GetComponent<Rigidbody>().isKinematic=true;
				allK.k[i].ustalenaHodnotaKocky=-1;
			}
		}

		// Human players throw by clicking the dice; HodKockamiAuto does this for the computer.
		if(PCaleboClovek==POCITAC)
		{
			StartCoroutine(HodKockamiAuto());
		}
		else
		{
			txtInfo(LMan.getString("Oznacte"),Color.green);
		}
		if(zobrazenyBanner)bannerView.Show();
	}
	public void vyhodKocku(int cKocky)
	{
		StartCoroutine(MoveObject(allK.k[cKocky].transform, allK.k[cKocky].transform.position, allK.startPoloha[cKocky], 0.5f));	
	}
	public void dalsiHrac()
	{
		prehrajZvuk(zvNext);
		pripravaPredDalsimHracom();
		txtInfo(" ",Color.green);
		googleAnalytics.LogScreen(nastavenia.varStavHry.hraci.getPocetHracov().ToString());
		// Turn points under 350 are dropped, so 350 is the minimum to bank.
		if(allK.bodyAktualHodu<350){
			allK.bodyAktualHodu=0;
		}
		else
			googleAnalytics.LogEvent("Uspechy","Hody","bodyOK",1);

		// Ads come up about every freqR points of score. cisloReklamy is the next multiple due:
		// with freqR 3000 and cisloReklamy 1, the first ad comes once the score reaches 3000, then
		// at 6000 after cisloReklamy becomes 2. No ad comes when the player is within 1500 points
		// of the limit.
		int bodySkore = nastavenia.varStavHry.hraci.getBody() + allK.bodyAktualHodu;
		if (bodySkore / freqR >= cisloReklamy && (nastavenia.varStavHry.bodovaHranica - bodySkore) > 1500)
		{
			if (interstitial.IsLoaded())
			{
				if(nasledujeVideoReklama)ShowAd5s();
				else interstitial.Show();
			}
			else
			{
				ShowAd5s();
			}
			nasledujeVideoReklama = !nasledujeVideoReklama;
			zobrazClonu();
			cisloReklamy++;
		}
		// Runs after the drop, so a turn under 350 records 0 and never becomes a new maximum.
		if(allK.bodyAktualHodu>nastavenia.varStavHry.hraci.getHrac(nastavenia.varStavHry.hraci.getAktualHrac()).getMaxPlatnyHod())
		{
			nastavenia.varStavHry.hraci.getHrac(nastavenia.varStavHry.hraci.getAktualHrac()).setMaxPlatnyHod(allK.bodyAktualHodu);
		}
		nastavenia.varStavHry.hraci.addBody(allK.bodyAktualHodu);
		// Reaching the limit only marks the game as ending; play goes on until the turn wraps back
		// to player 0, so every player gets the same number of turns.
		if(nastavenia.varStavHry.hraci.getBody()>=nastavenia.varStavHry.bodovaHranica)
		{
			nastavenia.varStavHry.koniecHry=true;
			if(nastavenia.varStavHry.hraci.getBody()>bodyAktualnehoVitaza)
				bodyAktualnehoVitaza=nastavenia.varStavHry.hraci.getBody();
		}
		nastavenia.varStavHry.hraci.nextHrac();
		allK.bodyAktualHodu=0;
		GameObject.Find("txtHod").GetComponent<Text>().text=allK.bodyAktualHodu.ToString();
		// Wrapping to player 0 after the limit was reached ends the game and shows the results;
		// any other wrap starts a new round.
		if(nastavenia.varStavHry.hraci.getAktualHrac()==0 && nastavenia.varStavHry.koniecHry==true)
		{
			povolenieDalsieho(false);
			povolenieHodu(false);
			vyhodnotenie();//vyhodnotenie
			return;
		}
		else if (nastavenia.varStavHry.hraci.getAktualHrac()==0)
		{
			nastavenia.varStavHry.cisloKola++;	
			GameObject.Find("txtPocetKol").GetComponent<Text>().text=nastavenia.varStavHry.cisloKola.ToString();
		}
		PCaleboClovek=nastavenia.varStavHry.hraci.getHrac(nastavenia.varStavHry.hraci.getAktualHrac()).getTypHraca();
		povolenieDalsieho(false);
		povolenieHodu(true);
		allK.bodyAktualHodu=0;
		GameObject.Find("txtMenoHraca").GetComponent<Text>().text=nastavenia.varStavHry.hraci.getMeno();
		GameObject.Find("txtSumar").GetComponent<Text>().text=nastavenia.varStavHry.hraci.getBody().ToString();
		if(PCaleboClovek==POCITAC)
		{
			pridajDoLogu ("-->"+nastavenia.varStavHry.hraci.getMeno()+":\r\n");
			StartCoroutine(algoritmus());
			txtPChlaska(LMan.getString("Hadzem"),Color.green);
		}
		else
		{
			txtPChlaska(" ",Color.green);
		}
		// Banner visibility flips every turn.
		if(zobrazenyBanner)bannerView.Hide();
		else bannerView.Show();
		zobrazenyBanner=!zobrazenyBanner;
	}
	
	private void pripravaPredDalsimHracom()
	{
		for(int i=0;i<6;i++)
		{
			allK.pocVybratychHodnot[i]=0;
			allK.k[i].ustalenaHodnotaKocky=-1;
		}
		foreach(Die des in allK.k)
		{
			des.isEnabled=true;
			des.isSelected=false;
			des.nastavTexturu(Resources.Load("Textures/d6/d6-green-dots") as Texture);
		}
		allK.pocSelected=0;
		allK.jePostupka=false;
		allK.suTriPary=false;
		allK.suDveTrojice=false;			
		allK.jePovolenySelect=false;
	}
	/// <summary>
	/// Clicking a die that has not been thrown (value -1) throws it instead of selecting it.
	/// Otherwise allK scores the selection and decides whether a new throw is allowed, and the
	/// message compares the turn points to 350.
	/// </summary>
	public void SpracujSelekt(int poradie)
	{
		if(allK.k[poradie].ustalenaHodnotaKocky==-1)
		{	
			vyhodKocku(poradie);	
			return; //naco selectovat ked kocka nebola hodena!
		}
		allK.SpracujSelekt(poradie);
		povolenieHodu(allK.jePovolenyHod);	

		GameObject.Find("txtHod").GetComponent<Text>().text=allK.bodyAktualHodu.ToString();
		if(allK.bodyAktualHodu>=350)
			txtInfo(LMan.getString("Staci"),Color.green);
		else
			txtInfo(LMan.getString("Malo"),Color.red);
		
	}
	private void txtInfo(string hlasenie, Color farba)
	{
		GameObject.Find("txtMaloStaci").GetComponent<Text>().text=hlasenie;
		GameObject.Find("txtMaloStaci").GetComponent<Text>().color=farba;
	}
	private void txtPChlaska(string hlasenie, Color farba)
	{
		GameObject.Find("txtPChlaska").GetComponent<Text>().text=hlasenie;
		GameObject.Find("txtPChlaska").GetComponent<Text>().color=farba;
	}
	private void povolenieHodu(bool povoleny)
	{
		// The button only becomes clickable for a human player, but allK.jePovolenyHod always
		// stores the flag, and mamHodit reads it for computer players.
		if(povoleny && PCaleboClovek==CLOVEK)
		{
			GameObject.Find("tlHod").GetComponent<Image>().color=Color.red;
			GameObject.Find("tlHod").GetComponent<Button>().interactable=true;
		}
		else
		{
			GameObject.Find("tlHod").GetComponent<Image>().color=Color.gray;
			GameObject.Find("tlHod").GetComponent<Button>().interactable=false;
		}
		allK.jePovolenyHod=povoleny;

	}
	private void povolenieDalsieho(bool povoleny)
	{
		if(povoleny && PCaleboClovek==CLOVEK)
		{
			GameObject.Find("tlDalsi").GetComponent<Image>().color=Color.red;
			GameObject.Find("tlDalsi").GetComponent<Button>().interactable=true;
		}
		else
		{
			GameObject.Find("tlDalsi").GetComponent<Image>().color=Color.gray;
			GameObject.Find("tlDalsi").GetComponent<Button>().interactable=false;
		}
	}
	/// <summary>
	/// Judges the throw just made. It needs every enabled, unselected die to have settled (value 0
	/// to 5); a value of -1 would index the array out of range.
	/// </summary>
	public void dokoncHodKockami()
	{
		for(int i=0;i<6;i++)
		{
			if(!allK.k[i].isEnabled)continue;
			if(allK.k[i].isSelected)continue;
			// Counts the new dice by face, with index = face - 1: a throw of 1,5,5,2,3,6 gives
			// counts 1,1,1,0,2,1.
			allK.pocVybratychHodnot[allK.k[i].ustalenaHodnotaKocky]++;
		}
			
		// The throw scores nothing when it has no 1s, no 5s, fewer than three of each of 2, 3, 4
		// and 6, no three pairs and no two triples.
		if(allK.pocVybratychHodnot[0]<1 && allK.pocVybratychHodnot[4]<1 && allK.pocVybratychHodnot[1]<3 && allK.pocVybratychHodnot[2]<3 && allK.pocVybratychHodnot[3]<3 && allK.pocVybratychHodnot[5]<3 && allK.suTriParyFX()==false && allK.suDveTrojice==false)
		{  //presvedci sa len o to ci vybra 1aj5aj3,4,6 aj ich moc maa 3(pre 3,4 aj 6)
						
			// The turn total is read back from the txtHod label. With nothing banked this turn and
			// bankruptcy enabled, the player's whole score goes to 0; otherwise only the turn
			// points are lost.
			if(int.Parse(GameObject.Find("txtHod").GetComponent<Text>().text)==0 && nastavenia.varStavHry.povolenyBankrot)
			{
				txtInfo(hlaskaBANKROT,Color.red);
				if(PCaleboClovek==POCITAC)pridajDoLogu(LMan.getString("LogBankrot")+"\r\n");
				prehrajZvuk(zvBankrot);
				googleAnalytics.LogEvent("Uspechy","Hody","Bankrot",1);
				nastavenia.varStavHry.hraci.setBody(0);
				nastavenia.varStavHry.hraci.getHrac(nastavenia.varStavHry.hraci.getAktualHrac()).priratajPocetBankrotov();
			}
			else 
			{
				txtInfo(hlaskaNic,Color.red);
				prehrajZvuk(zvNic);
				googleAnalytics.LogEvent("Uspechy","Hody","Nic",1);
				if(PCaleboClovek==POCITAC)pridajDoLogu(LMan.getString("LogNic")+"\r\n");	
				nastavenia.varStavHry.hraci.getHrac(nastavenia.varStavHry.hraci.getAktualHrac()).priratajPocetNulovych();
			}
			// The lost turn points count toward the largest lost throw before they are cleared.
			if(allK.bodyAktualHodu>nastavenia.varStavHry.hraci.getHrac(nastavenia.varStavHry.hraci.getAktualHrac()).getMaxNeplatnyHod())
			{
				nastavenia.varStavHry.hraci.getHrac(nastavenia.varStavHry.hraci.getAktualHrac()).setMaxNeplatnyHod(allK.bodyAktualHodu);
			}
			allK.bodyAktualHodu=0;
			GameObject.Find("txtHod").GetComponent<Text>().text=allK.bodyAktualHodu.ToString();
			
			allK.jePovolenySelect=false;
		}
		for(int i=0;i<6;i++)
				allK.pocVybratychHodnot[i]=0;
						
		// Next is enabled in every case, so a human always ends the turn by pressing it; the throw
		// button waits for a new selection.
		povolenieDalsieho(true);
		povolenieHodu(false);

	}
	//-----------------------------------------------------------Ovladanie pocitacovych hracov-------------------------------------------
	
	private bool mamHodit()
	{
		// Decides whether the computer throws again. Under 350 it always does. It stops once
		// banking would put it past both the limit and the leader, unless all six dice are set
		// aside.
		if(allK.bodyAktualHodu<350)return true;	 
		if(allK.bodyAktualHodu+nastavenia.varStavHry.hraci.getBody()>bodyAktualnehoVitaza &&
		   allK.bodyAktualHodu+nastavenia.varStavHry.hraci.getBody()>nastavenia.varStavHry.bodovaHranica &&
		   allK.pocetVybratychKociek()!=6) 
			return false;
		// When pocetVybratychKociek() is above 3, it keeps going only if it is behind the leader
		// in the final round, has nothing selected, or has all six dice set aside.
		if(allK.pocetVybratychKociek()>3)
		{
			if((nastavenia.varStavHry.koniecHry==true && allK.bodyAktualHodu+nastavenia.varStavHry.hraci.getBody()<bodyAktualnehoVitaza)||
			   allK.pocSelected==0 || allK.pocetVybratychKociek()==6)
				return allK.jePovolenyHod;
			else
				return false;
		}
		if(allK.jePovolenyHod==true)return true;
		return false;
	}
	
//-------------------------------Inteligetne Ovladanie pocitacovych hracov----------------------	
	IEnumerator oznacallK()
	{
		SubBezi=true;
		for(int i=0;i<6 ;i++)
		{
			allK.k[i].oznacKocku();
			yield return new WaitForSeconds(0.1f);
		}
		SubBezi=false;
	}
	IEnumerator vyselektujN(int N)
	{
		SubBezi=true;
		for(int i=0;i<6 ;i++)
		{
			if((allK.k[i].ustalenaHodnotaKocky==(N-1))&&(allK.k[i].isEnabled==true)&&(allK.k[i].isSelected==false))
			{
				allK.k[i].oznacKocku();
				yield return new WaitForSeconds(0.1f);
			}
		}
		// Marks that at least one die was set aside, because algoritmus only starts this coroutine
		// when such a die exists.
		mozemOpakovatHod=true;
		SubBezi=false;
	}
	IEnumerator vyselektuj5()
	{
		SubBezi=true;
		for(int i=0;i<6 ;i++)
		{
			// Sets aside only the first die that shows 5, to keep as many dice as possible for the
			// next throw.
			if((allK.k[i].ustalenaHodnotaKocky==4)&&(allK.k[i].isEnabled==true))
			{
				allK.k[i].oznacKocku();
				yield return new WaitForSeconds(0.1f);
				break;
			}
		}
		SubBezi=false;
	}
	public IEnumerator klikniNaKocku(int i)
	{
		SubBezi=true;
		allK.k[i].oznacKocku();
		yield return new WaitForSeconds(0.1f);
		SubBezi=false;
	}
	IEnumerator algoritmus() 
	{
		// Pause between the computer's selections: with a speed setting of 1.5 s this is 0.3 + 0.5
		// = 0.8 s.
		float waitSec=(0.3f+(nastavenia.varStavHry.rychlostAutomatuSec/3));
		koniecHodu=false;
		while(koniecHodu==false)
		{
			while(mamHodit()==true && koniecHodu==false)
			{
				mozemOpakovatHod=false;
				if(allK.pocSelected>0) vybrateKockyDoLogu();
				// After each throw the loop waits until every die is thrown, plus one more second,
				// before reading the faces.
				hodKockami();
				while(allK.vsetkyHodene==false)yield return new WaitForSeconds(0.3f);
				yield return new WaitForSeconds(1);
				
				//--------TU ZACIANA SKUTOCNA "STRATEGIA"
				if(allK.pocDisabled() == 0)
				{
					if(allK.jePostupkaCisiel() == true)
					{
						StartCoroutine(oznacallK());
						while(SubBezi){yield return new WaitForSeconds(1);}
						continue; //ak ma postupku tak oznaci a hodi znova aj bez hlaska
					}
					else if(allK.suTriParyFX() == true)
					{
						StartCoroutine(oznacallK());
						while(SubBezi){yield return new WaitForSeconds(1);}
						continue;
					}
					else if(allK.suDveTrojice == true)
					{	
						StartCoroutine(oznacallK());
						while(SubBezi){yield return new WaitForSeconds(1);}
						continue;
					}
				}	
			
				// Takes every 1, then triples of 3, 4 and 6; 2s are taken here only when there are
				// four or more.
				if(allK.pocetN(1)>0)
					StartCoroutine(vyselektujN(1));
				while(SubBezi){yield return new WaitForSeconds(waitSec);}
				
				if(allK.pocetN(3)>2)
					StartCoroutine(vyselektujN(3));
				while(SubBezi){yield return new WaitForSeconds(waitSec);}
				
				if(allK.pocetN(4)>2)
					StartCoroutine(vyselektujN(4));
				while(SubBezi){yield return new WaitForSeconds(waitSec);}
				
				if(allK.pocetN(6)>2)
					StartCoroutine(vyselektujN(6));
				while(SubBezi){yield return new WaitForSeconds(waitSec);}
				
				if(allK.pocetN(2)>3)
					StartCoroutine(vyselektujN(2));
				while(SubBezi){yield return new WaitForSeconds(waitSec);}
				
				// 5s are taken as a triple, or when they fill all the remaining dice, or together
				// with a triple of 2s when that pair of choices fills all the remaining dice.
				if(allK.pocetN(5)>2)
					StartCoroutine(vyselektujN(5));
				else if(allK.pocetN(5)+allK.pocetVybratychKociek()==6)//ak ma vsetko "dobre" .....
					StartCoroutine(vyselektujN(5));
				else if(allK.pocetN(2)==3 && allK.pocetN(5)+3+allK.pocetVybratychKociek()==6) //ak mu chyba kocka do 350. a ma 3dvojky
				{
					StartCoroutine(vyselektujN(5));
					while(SubBezi){yield return new WaitForSeconds(waitSec);}
					StartCoroutine(vyselektujN(2));
				}
				else if(mozemOpakovatHod==true && !(nastavenia.varStavHry.koniecHry==true && allK.pocetN(5)+allK.pocetVybratychKociek()==6))
									continue;
				//-------------------------ukoncenie strategie
				else
				{
					
					// Last resort: take the 5s if they fill the remaining dice, else a single 5,
					// else three or more 2s; with nothing to take, the turn ends.
					if(allK.pocetN(5)+allK.pocetVybratychKociek()==6)
						StartCoroutine(vyselektujN(5));
					else if(allK.pocetN(5)>0)
						StartCoroutine(vyselektuj5());//len 1 vyselektuje
					else if(allK.pocetN(2)>2)
						StartCoroutine(vyselektujN(2));
					else
						koniecHodu=true;
				}
				while(SubBezi){yield return new WaitForSeconds(waitSec);}
			}
			// Before stopping, any remaining 5s are added. The outer loop only runs again when all
			// six dice are set aside.
			StartCoroutine(vyselektujN(5));
			while(SubBezi){yield return new WaitForSeconds(waitSec);}
			if(allK.pocSelected>0) vybrateKockyDoLogu();
			if(allK.pocetVybratychKociek()<=5)koniecHodu=true;
				
		}
		txtPChlaska(LMan.getString("Koncim"),Color.green);
		yield return new WaitForSeconds(nastavenia.varStavHry.rychlostAutomatuSec);
		// The stop message is logged unless the throw scored nothing.
		if(GameObject.Find("txtMaloStaci").GetComponent<Text>().text!=hlaskaNic )
		{
			pridajDoLogu(LMan.getString("LogKoncim")+"\r\n");
		}
		
		dalsiHrac();	
	}
	//---------------------------------HODENIE KOCIEK-------------------------
	
	IEnumerator HodKockamiAuto()
	{
		// Clicks each enabled die one at a time, then throws again, every 2 s, any die that has
		// still not settled.
		yield return new WaitForSeconds(1);
		for(int i=0;i<6;i++)
		{
			if(allK.k[i].isEnabled==true)
			{
				StartCoroutine(klikniNaKocku(i));
				while(SubBezi){yield return new WaitForSeconds(0.3f);}
			}
		}
		yield return new WaitForSeconds(1.5f);
		for(int i=0;i<6;i++)
		{
			while(allK.k[i].ustalenaHodnotaKocky==-1)
			{
				vyhodKocku(i);
				yield return new WaitForSeconds(2f);
			}
		}
	}
	
	
	/////////////////////////////////////////////////////////////////////////////////////////////
	private void prehrajZvuk(int cZvuku)
	{
		// Sounds play only when they are enabled in the settings.
		if(nastavenia.varStavHry.prehravatZvuky)
		{
			zvuk[cZvuku].Play();
		}
	}


	public void vyhodnotenie()
	{
		int bodyPredosleho=-1,poradie=0,j,k;
		Hrac pom;
		Text menaVysledky=GameObject.Find("txtVyhMena").GetComponent<Text>();
		Text bodyVysledky = GameObject.Find("txtVyhBody").GetComponent<Text>();
		menaVysledky.text = string.Empty;
		bodyVysledky.text = string.Empty;
		openVyhodnotenie();
		// Selection sort: each pass moves the lowest score among positions 0..i to position i, so
		// the list ends up from highest to lowest.
		for(int i=nastavenia.varStavHry.hraci.getPocetHracov()-1;i>0;i--)
		{
			k=0;
			j = 1;
			for(; j <= i; j++ )
			{
				if(arrayHraci[j].getBody() < arrayHraci[k].getBody())k=j;  
			}
			pom=arrayHraci[k];
			arrayHraci[k]=arrayHraci[j-1];
			arrayHraci[j-1]=pom;
		}
		for(int i=0;i<nastavenia.varStavHry.hraci.getPocetHracov();i++)
		{
			// Tied players share a rank and the next score gets the following number: 500, 500,
			// 300 give ranks 1, 1, 2.
			if(arrayHraci[i].getBody()!=bodyPredosleho)
				poradie++;
			menaVysledky.text=menaVysledky.text+poradie+". "+arrayHraci[i].getMeno()+"\r\n";
			bodyVysledky.text = bodyVysledky.text + arrayHraci[i].getBody() + "\r\n";
			bodyPredosleho=arrayHraci[i].getBody();
		}
		nastavenia.varStavHry.logAutomatu=string.Empty;//vynuluj Log, LEBO SA TO BUDE OPAKOVAT PRI DALSEJ HRE
	}
	private void pridajDoLogu(string udaje)
	{
		// The log is kept in the shared game state and copied in full to the label after every
		// append.
		nastavenia.varStavHry.logAutomatu+=udaje;
		GameObject.Find("txtLog").GetComponent<Text>().text = nastavenia.varStavHry.logAutomatu;
	}
	
	public void hodeneKockyDoLogu()
	{
		string pomoc=string.Empty;
		for(int i=0;i<6;i++)
		{
			// Shows faces 1 to 6 for dice still in play and a dot for dice already set aside.
			if(allK.k[i].isEnabled)
				pomoc+=(allK.k[i].ustalenaHodnotaKocky+1)+" ";
			else pomoc+=". ";
		}
		pridajDoLogu(LMan.getString("LogHodene")+pomoc+"\r\n");
	}
	private void vybrateKockyDoLogu()
	{
		string pomoc=string.Empty;
		for(int i=0;i<6;i++)
		{
				// Only dice selected in the current throw are listed; locked dice show as dots.
				if(allK.k[i].isSelected && allK.k[i].isEnabled) pomoc+=(allK.k[i].ustalenaHodnotaKocky+1)+" ";
				else pomoc+=". ";
		}
		pridajDoLogu(LMan.getString("LogZvolene")+pomoc+"\r\n");
	}
	
	private void RequestBanner()
	{
		string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
		// Smart banner at the top of the screen, loaded right away and shown or hidden by the turn
		// logic.
		bannerView = new GoogleMobileAds.Api.BannerView(adUnitId, GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Top);
		bannerView.LoadAd(createAdRequest());
	}
	
	private void RequestInterstitial()
	{
		string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		// Each call creates and loads a new interstitial; zobrazClonu calls it again after every
		// resume.
		interstitial = new GoogleMobileAds.Api.InterstitialAd(adUnitId);
		interstitial.LoadAd(createAdRequest());
	}

	private GoogleMobileAds.Api.AdRequest createAdRequest()
	{
		return new GoogleMobileAds.Api.AdRequest.Builder()
				.AddKeyword("game") // Makes sure that only ads marked with the keyword "game" are served.
				.AddExtra("color_bg", "9B30FF") // Specifies an ad background color of purple.
				.Build();// Build the request.
	}
	
	public void plnaVerzia()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.fenralia.dice.f");
	}

}

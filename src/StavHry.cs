// Stav rozohratej hry a jej nastavenia
[System.Serializable]
public class StavHry
{
	/// <summary>
	/// The default game is a human first, then the computer.
	/// </summary>
	public Hraci hraci=new Hraci(new Hrac("Hráč",TextSkript.CLOVEK), new Hrac("Počítač",TextSkript.POCITAC));
	public bool pomTexty=true, koniecHry=false, povolenyBankrot=true, prehravatZvuky=true;
	public int Grafika=1, cisloKola=1, bodovaHranica=10000, indexJazyka=0;
	public float rychlostAutomatuSec=1.5f;
	public string logAutomatu=string.Empty;

	/// <summary>
	/// Settings and logAutomatu are kept; only the players, the round and the end flag reset.
	/// </summary>
	public void novaHra()
	{
		hraci.novaHra();
		cisloKola=1;
		koniecHry=false;
	}
}

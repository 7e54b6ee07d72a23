// Jeden hrac: meno, typ (clovek alebo pocitac), body a statistika
[System.Serializable]
public class Hrac
{
	private string meno;
	/// <summary>
	/// All counters start at 0 and change only through the methods below. The max setters overwrite
	/// without comparing, so keeping the maximum is up to the caller.
	/// </summary>
	private int typHraca, body, pocHodov, pocNulovychHodov, pocBankrotov, maxPlatnyHod, maxNeplatnyHod;

	public Hrac(string meno, int typHraca)
	{
		this.meno=meno;
		this.typHraca=typHraca;
	}
	public string getMeno(){return meno;}
	public int getTypHraca(){return typHraca;}
	public int getBody(){return body;}
	public void setBody(int body){this.body=body;}
	public void priratajHod(){pocHodov++;}
	public int getPocHodov(){return pocHodov;}
	public void priratajPocetNulovych(){pocNulovychHodov++;}
	public int getPocNulovychHodov(){return pocNulovychHodov;}
	public void priratajPocetBankrotov(){pocBankrotov++;}
	public int getPocBankrotov(){return pocBankrotov;}
	public int getMaxPlatnyHod(){return maxPlatnyHod;}
	public void setMaxPlatnyHod(int body){maxPlatnyHod=body;}
	public int getMaxNeplatnyHod(){return maxNeplatnyHod;}
	public void setMaxNeplatnyHod(int body){maxNeplatnyHod=body;}
	// body a statistika na nulu pre novu hru
	public void vynuluj()
	{
		// Name and player type survive, so the same players can start a new game.
		body=pocHodov=pocNulovychHodov=pocBankrotov=maxPlatnyHod=maxNeplatnyHod=0;
	}
}

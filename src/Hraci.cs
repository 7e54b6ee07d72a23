// Vsetci hraci a ten, ktory je na tahu
[System.Serializable]
public class Hraci
{
	private Hrac[] hraci;
	private int aktualHrac=0;

	public Hraci(params Hrac[] hraci)
	{
		this.hraci=hraci;
	}
	public int getPocetHracov(){return hraci.Length;}
	public Hrac getHrac(int i){return hraci[i];}
	public int getAktualHrac(){return aktualHrac;}
	// po poslednom hracovi je opat na rade prvy
	public void nextHrac(){aktualHrac=(aktualHrac+1)%hraci.Length;}
	public string getMeno(){return getMeno(aktualHrac);}
	public string getMeno(int i){return hraci[i].getMeno();}
	public int getBody(){return hraci[aktualHrac].getBody();}
	public void setBody(int body){hraci[aktualHrac].setBody(body);}
	public void addBody(int body){setBody(getBody()+body);}
	public void novaHra()
	{
		foreach(Hrac h in hraci)
			h.vynuluj();
		aktualHrac=0;
	}
}

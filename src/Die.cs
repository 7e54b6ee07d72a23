// Skript na kazdej kocke (kocka1 ... kocka6): hod, ustalenie hodnoty a oznacenie
using UnityEngine;

public class Die : MonoBehaviour
{
	public int ustalenaHodnotaKocky=-1;	// 0 pre jednotku ... 5 pre sestku; -1 nehodena alebo sa kotula
	public bool isEnabled=true, isSelected=false;
	private bool saKotula=false;
	private int poradie;
	private TextSkript skript;

	void Start()
	{
		poradie=int.Parse(name.Substring("kocka".Length))-1;
		skript=FindObjectOfType<TextSkript>();
	}
	void Update()
	{
		if(!saKotula || !GetComponent<Rigidbody>().IsSleeping())return;
		saKotula=false;
		ustalenaHodnotaKocky=hornaStena();
		// posledna volna kocka ukonci hod
		if(!skript.allK.vsetkyHodene)return;
		if(skript.PCaleboClovek==TextSkript.POCITAC)skript.hodeneKockyDoLogu();
		skript.dokoncHodKockami();
	}
	// stena hore podla osi up, right, forward a ich opacnych; protilahle steny daju spolu 7
	private int hornaStena()
	{
		float[] osi={Vector3.Dot(transform.up,Vector3.up), Vector3.Dot(transform.right,Vector3.up), Vector3.Dot(transform.forward,Vector3.up)};
		int stena=0;
		for(int i=1;i<6;i++)
		{
			if((i<3 ? osi[i] : -osi[5-i]) > (stena<3 ? osi[stena] : -osi[5-stena]))stena=i;
		}
		return stena;
	}
	public void nastavTexturu(Texture textura)
	{
		GetComponent<Renderer>().material.mainTexture=textura;
	}
	public void oznacKocku()
	{
		if(!isEnabled || !skript.allK.jePovolenySelect)return;
		if(ustalenaHodnotaKocky==-1)
		{
			transform.rotation=Random.rotation;
			Rigidbody telo=GetComponent<Rigidbody>();
			telo.isKinematic=false;
			telo.useGravity=true;
			if(nastavenia.varStavHry.prehravatZvuky)skript.allK.zvukHod.Play();
			saKotula=true;
		}
		skript.SpracujSelekt(poradie);
	}
	void OnMouseDown()
	{
		oznacKocku();
	}
}

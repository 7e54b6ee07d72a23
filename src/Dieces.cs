// Vsetkych sest kociek: ich polohy, vyber a bodovanie
using UnityEngine;

public class Dieces
{
	public Die[] k=new Die[6];
	public Vector3[] startPoloha=new Vector3[6], odkladaciaPoloha=new Vector3[6];
	public int[] pocVybratychHodnot=new int[6];	// vybrate kocky tohto hodu podla hodnoty
	public int pocSelected=0, bodyAktualHodu=0;
	public bool jePovolenyHod=false, jePovolenySelect=false, jePostupka=false, suTriPary=false, suDveTrojice=false;
	public AudioSource zvukSelect, zvukDeselect, zvukHod;
	private int bodyVyberu=0;	// cast bodyAktualHodu za vyber v tomto hode

	public Dieces(AudioSource select, AudioSource deselect, AudioSource hod)
	{
		zvukSelect=select;
		zvukDeselect=deselect;
		zvukHod=hod;
		for(int i=0;i<6;i++)
		{
			startPoloha[i]=new Vector3(2*i-5,1,-4);
			odkladaciaPoloha[i]=new Vector3(2*i-5,0,6);
		}
	}
	// kazda volna kocka (povolena, nevybrata) uz ma hodnotu
	public bool vsetkyHodene
	{
		get
		{
			foreach(Die d in k)
				if(d.isEnabled && !d.isSelected && d.ustalenaHodnotaKocky==-1)return false;
			return true;
		}
	}
	public int pocetN(int n)
	{
		int poc=0;
		foreach(Die d in k)
			if(d.isEnabled && !d.isSelected && d.ustalenaHodnotaKocky==n-1)poc++;
		return poc;
	}
	public int pocetVybratychKociek()
	{
		int poc=0;
		foreach(Die d in k)
			if(d.isSelected)poc++;
		return poc;
	}
	public int pocDisabled()
	{
		int poc=0;
		foreach(Die d in k)
			if(!d.isEnabled)poc++;
		return poc;
	}
	private int pocetHodnot(int[] pocty, int kolko)
	{
		return System.Array.FindAll(pocty, p=>p==kolko).Length;
	}
	private int[] volneKocky()
	{
		int[] pocty=new int[6];
		for(int i=0;i<6;i++)
			pocty[i]=pocetN(i+1);
		return pocty;
	}
	public bool jePostupkaCisiel()
	{
		jePostupka=pocetHodnot(volneKocky(),1)==6;
		return jePostupka;
	}
	public bool suTriParyFX()
	{
		int[] pocty=volneKocky();
		suTriPary=pocetHodnot(pocty,2)==3;
		suDveTrojice=pocetHodnot(pocty,3)==2;
		return suTriPary;
	}
	public void SpracujSelekt(int i)
	{
		if(!jePovolenySelect || !vsetkyHodene || !k[i].isEnabled)return;
		k[i].isSelected=!k[i].isSelected;
		if(nastavenia.varStavHry.prehravatZvuky)
			(k[i].isSelected ? zvukSelect : zvukDeselect).Play();
		// po novom hode je predosly vyber uz odlozeny a jeho body su v bodyAktualHodu
		if(pocSelected==0)bodyVyberu=0;
		int bodyPredtym=bodyAktualHodu-bodyVyberu;
		pocSelected=0;
		for(int j=0;j<6;j++)
			pocVybratychHodnot[j]=0;
		foreach(Die d in k)
			if(d.isEnabled && d.isSelected)
			{
				pocVybratychHodnot[d.ustalenaHodnotaKocky]++;
				pocSelected++;
			}
		bool vsetkyBoduju;
		bodyVyberu=bodyZaVyber(pocVybratychHodnot, out vsetkyBoduju);
		bodyAktualHodu=bodyPredtym+bodyVyberu;
		jePovolenyHod=pocSelected>0 && vsetkyBoduju;
	}
	// 1 je 100, 5 je 50; tri rovnake 100-krat hodnota (tri 1 su 1000), kazda dalsia zdvojnasobi;
	// postupka 1500, tri pary 1000, dve trojice ako dvakrat tri rovnake
	private int bodyZaVyber(int[] pocty, out bool vsetkyBoduju)
	{
		vsetkyBoduju=true;
		if(pocetHodnot(pocty,1)==6)return 1500;
		if(pocetHodnot(pocty,2)==3)return 1000;
		int body=0;
		for(int i=0;i<6;i++)
		{
			if(pocty[i]>=3)body+=(i==0 ? 1000 : 100*(i+1))<<(pocty[i]-3);
			else if(i==0)body+=100*pocty[i];
			else if(i==4)body+=50*pocty[i];
			else if(pocty[i]>0)vsetkyBoduju=false;
		}
		return body;
	}
}

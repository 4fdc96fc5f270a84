using UnityEngine;

public class KontrolaEkrana : MonoBehaviour 
{
	public GameObject[] Ekrani;
	
	/// <summary>
	/// Shows the screen with the given number and hides the rest; NoInternetEkran sends "0", "3" or "5".
	/// </summary>
	void UkljuciEkran(string broj)
	{
		int koji = int.Parse(broj);
		
		for(int i=0; i<Ekrani.Length; i++)
		{
			Ekrani[i].SetActive(i == koji);
		}
	}
}

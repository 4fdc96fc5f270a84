/*
 * Fills fourteen TextMesh labels in pairs from localized XML children 9 to 13, choosing the file
 * by the "jezik" preference. For Arabic, it reverses every label character by character. Tekstovi
 * needs at least 14 entries.
 */
using UnityEngine;
using System.Xml;

public class XML4Players4 : MonoBehaviour 
{

	// novi pokusaj xml u c sharpu
	public TextMesh[] Tekstovi;
	private TextAsset aset;
	
	// Use this for initialization
	void Start () 
	{
		string nazivXML = PlayerPrefs.GetString("jezik");
		
		aset = (TextAsset)Resources.Load("Lokalizacija/" + nazivXML );
		
		XmlDocument xml = new XmlDocument();
		xml.LoadXml(aset.ToString());		
		
		int number = xml.FirstChild.ChildNodes.Count;
		XmlNode xmlHolder = xml.FirstChild;
		

		// Each pair of labels shares one child, and child 12 fills four labels and child 11 fills
		// four.
		Tekstovi[0].text = xmlHolder.ChildNodes[9].InnerText;
		Tekstovi[1].text = xmlHolder.ChildNodes[9].InnerText;

		Tekstovi[2].text = xmlHolder.ChildNodes[11].InnerText;;
		Tekstovi[3].text = xmlHolder.ChildNodes[11].InnerText;
		
		Tekstovi[4].text = xmlHolder.ChildNodes[10].InnerText;
		Tekstovi[5].text = xmlHolder.ChildNodes[10].InnerText;
		
		Tekstovi[6].text = xmlHolder.ChildNodes[12].InnerText;;
		Tekstovi[7].text = xmlHolder.ChildNodes[12].InnerText;
		Tekstovi[8].text = xmlHolder.ChildNodes[12].InnerText;
		Tekstovi[9].text = xmlHolder.ChildNodes[12].InnerText;
		
		Tekstovi[10].text = xmlHolder.ChildNodes[11].InnerText;
		Tekstovi[11].text = xmlHolder.ChildNodes[11].InnerText;
		
		Tekstovi[12].text = xmlHolder.ChildNodes[13].InnerText;
		Tekstovi[13].text = xmlHolder.ChildNodes[13].InnerText;


		if(nazivXML == "local_ar")
		{
			SrediArapski();
		}
		
	}
		
	public void SrediArapski()
	{
		// Reverses all fourteen labels in place, e.g. "abc" becomes "cba".
		for(int q=0; q<14; q++)
		{
			string praznastring = Tekstovi[q].text;
			Tekstovi[q].text = string.Empty;
			
			for(int i=0; i<praznastring.Length; i++)
			{
				Tekstovi[q].text += praznastring[(praznastring.Length - i - 1)];
				
			}
		}
		
	}
	
}

/*
 * Fills twelve TextMesh labels in pairs from localized XML children 11 to 15, choosing the file by
 * the "jezik" preference. For Arabic, it passes every label through ArabicFixer.Fix. Tekstovi
 * needs at least 12 entries.
 */
using UnityEngine;
using System.Xml;

public class XMLGlavna2 : MonoBehaviour 
{

	// novi pokusaj xml u c sharpu
	public TextMesh[] Tekstovi;
	private TextAsset aset;
	
	// Use this for initialization
	void Start () 
	{
		string nazivXML = PlayerPrefs.GetString("jezik");
		
		Debug.Log("naziv je " + nazivXML);
		
		aset = (TextAsset)Resources.Load("Lokalizacija/" + nazivXML );
		
		XmlDocument xml = new XmlDocument();
		xml.LoadXml(aset.ToString());		
		
		
		int number = xml.FirstChild.ChildNodes.Count;
		XmlNode xmlHolder = xml.FirstChild;
		

		// Child 13 is used for two pairs, labels 2–3 and 8–9.
		Tekstovi[0].text = xmlHolder.ChildNodes[11].InnerText;
		Tekstovi[1].text = xmlHolder.ChildNodes[11].InnerText;

		Tekstovi[2].text = xmlHolder.ChildNodes[13].InnerText;;
		Tekstovi[3].text = xmlHolder.ChildNodes[13].InnerText;
		
		Tekstovi[4].text = xmlHolder.ChildNodes[12].InnerText;
		Tekstovi[5].text = xmlHolder.ChildNodes[12].InnerText;
		
		Tekstovi[6].text = xmlHolder.ChildNodes[15].InnerText;;
		Tekstovi[7].text = xmlHolder.ChildNodes[15].InnerText;
		
		Tekstovi[8].text = xmlHolder.ChildNodes[13].InnerText;
		Tekstovi[9].text = xmlHolder.ChildNodes[13].InnerText;
		
		Tekstovi[10].text = xmlHolder.ChildNodes[14].InnerText;
		Tekstovi[11].text = xmlHolder.ChildNodes[14].InnerText;

		if(nazivXML == "local_ar")
		{
			SrediArapski();
		}
		
	}
		
	public void SrediArapski()
	{
		// Covers exactly the twelve labels filled in Start.
		for(int q=0; q<12; q++)
		{
			Tekstovi[q].text = ArabicSupport.ArabicFixer.Fix(Tekstovi[q].text);
			
			
		}
		
	}
	
}

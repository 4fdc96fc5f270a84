/*
 * Fills sixteen TextMesh labels from localized XML, mostly one child per label. Child 0 is used
 * twice, for labels 0 and 9, and children 22 to 27 fill labels 10 to 15. Label 5 is wrapped at
 * spaces. For Arabic, labels 0–11 are then shaped with ArabicFixer, while labels 12–15 keep their
 * text.
 */
using UnityEngine;
using System.Xml;

public class XMLParser : MonoBehaviour 
{

	// novi pokusaj xml u c sharpu
	public TextMesh[] Tekstovi;
	private TextAsset aset;
	
	// Use this for initialization
	void Start () 
	{
		string nazivXML = PlayerPrefs.GetString("jezik");
		
		aset = (TextAsset)Resources.Load("Lokalizacija/" + nazivXML );
		
		Debug.Log(nazivXML);
		
		XmlDocument xml = new XmlDocument();
		xml.LoadXml(aset.ToString());		
		
		
		int number = xml.FirstChild.ChildNodes.Count;
		XmlNode xmlHolder = xml.FirstChild;
		

		Tekstovi[0].text = xmlHolder.ChildNodes[0].InnerText;
		Tekstovi[1].text = xmlHolder.ChildNodes[1].InnerText;
		Tekstovi[2].text = xmlHolder.ChildNodes[2].InnerText;
		
		Tekstovi[3].text = xmlHolder.ChildNodes[4].InnerText;
		Tekstovi[4].text = xmlHolder.ChildNodes[5].InnerText;
		
		Tekstovi[5].text = xmlHolder.ChildNodes[6].InnerText;
		Tekstovi[6].text = xmlHolder.ChildNodes[7].InnerText;
		
		Tekstovi[7].text = xmlHolder.ChildNodes[9].InnerText;
		Tekstovi[8].text = xmlHolder.ChildNodes[10].InnerText;
		 
		Tekstovi[9].text = xmlHolder.ChildNodes[0].InnerText;

		
		Tekstovi[10].text = xmlHolder.ChildNodes[22].InnerText;
		Tekstovi[11].text = xmlHolder.ChildNodes[23].InnerText;
		Tekstovi[12].text = xmlHolder.ChildNodes[24].InnerText;
		Tekstovi[13].text = xmlHolder.ChildNodes[25].InnerText;
		Tekstovi[14].text = xmlHolder.ChildNodes[26].InnerText;
		Tekstovi[15].text = xmlHolder.ChildNodes[27].InnerText;
		
		
		// Wrapping runs before Arabic shaping, so breaks are placed in the unshaped text.
		SrediSveSemKine();

		if(nazivXML == "local_ar")
		{
			SrediArapski();
		}
		
	}
		
	public void SrediArapski()
	{
		for(int q=0; q<12; q++)
		{
			Tekstovi[q].text = ArabicSupport.ArabicFixer.Fix(Tekstovi[q].text);
		}
	}
	
	/// <summary>
	/// Wraps only label 5: the first space past index 15 becomes a newline. With spaces at 18 and
	/// 30, only 18 breaks, and the next threshold is 33.
	/// </summary>
	public void SrediSveSemKine()
	{

		string praznastring = Tekstovi[5].text;
		Tekstovi[5].text = string.Empty;
		int kontrola=15;
		
		for(int i=0; i<praznastring.Length; i++)
		{
			if(i>kontrola && praznastring[i]==' ')
			{
				Tekstovi[5].text+="\n";
				kontrola = i+15;
			}
			else 
			{
				Tekstovi[5].text = Tekstovi[5].text + praznastring[i];
			}
			
		}
		
	}
	
	/// <summary>
	/// Breaks label 5 regardless of spaces, with a newline after the characters at indices 11, 22
	/// and so on.
	/// </summary>
	public void SrediKineski()
	{

		string praznastring = Tekstovi[5].text;
		Tekstovi[5].text = string.Empty;
		int kontrola = 10;
		
		for(int i=0; i<praznastring.Length; i++)
		{
			if(i>kontrola)
			{
				Tekstovi[5].text = Tekstovi[5].text + praznastring[i] + "\n";
				kontrola = i + 10;
			}
			else 
			{
				Tekstovi[5].text = Tekstovi[5].text + praznastring[i];
			}
		}


	}
	
}

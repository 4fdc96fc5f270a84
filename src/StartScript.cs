using UnityEngine;

public class StartScript : MonoBehaviour 
{
	
	public GameObject TemeMeni;
	
	private string rez = string.Empty;
	
	// Opens the theme menu from its button; ThemeScript closes it again after a theme is picked.
	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			rez = RaycastFunct( Input.mousePosition );
		}
		
		if(Input.GetMouseButtonUp(0) && rez != string.Empty)
		{
			if(rez == RaycastFunct( Input.mousePosition ) && rez == "Teme")
			{
				TemeMeni.SetActive(true);
			}
		}
	}
	
	void ZatvoriThemeMenu ()
	{
		TemeMeni.SetActive(false);
	}
	
	private string RaycastFunct( Vector3 tach )
	{
		Ray ray = Camera.mainCamera.ScreenPointToRay( tach + new Vector3(0, 0, (4.71f)));
		RaycastHit hit;
		
		if (Physics.Raycast(ray, out hit, 30))
		{
			return hit.transform.name;
		}
		return string.Empty;
	}
}

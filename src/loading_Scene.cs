/*
 * Loading screen: starts an async load of scene 0 when GoingHome is 1 (then clears it), otherwise
 * of scene 4. It shows progress on the slider and calls LoadLevel for that index once progress
 * reaches 1.
 */
using UnityEngine;

public class loading_Scene : MonoBehaviour {

	public UISlider slider;
	public AsyncOperation asy;
	public bool  loading;
	int	currentLevel;
	
	void Start () 
	{
		loadsceen();
	}
	
public	void loadsceen() 
	{
		if(PlayerPrefs.GetInt("GoingHome")==1){
		  currentLevel=0;	
		asy=Application.LoadLevelAsync(0);
		PlayerPrefs.SetInt("GoingHome",0);
			
		}
		else
		{
		currentLevel=4;	
		asy=Application.LoadLevelAsync(4);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{ 
		slider.sliderValue=asy.progress;
		
		if(asy.progress==1)
		{
		Application.LoadLevel(currentLevel);	
		}
	}
}

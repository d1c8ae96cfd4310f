/*
 * Enemy selection screen. Each enemy button loads the next build index and stores EnemyName, which
 * LevelGUI.ShowLock uses to pick a progress key, so the strings must match its spellings exactly.
 * Home stores GoingHome = 1 and loads build index 3; when loading_Scene.loadsceen runs, it sees
 * the flag, targets scene 0 instead of 4 and clears the flag.
 */
using UnityEngine;

public class StageSelectionUi : MonoBehaviour {

	public GameObject lionButton;
	public GameObject boreButton;
	public GameObject stageButton;
	public GameObject rihnoButton;
	public GameObject wolfButton;
	public GameObject HomeButton;
	public GameObject CounterLabel;
	// Use this for initialization
	void Start () {

			UIEventListener.Get(lionButton).onClick+=MyOnClick;
			UIEventListener.Get(boreButton).onClick+=MyOnClick;
			UIEventListener.Get(stageButton).onClick+=MyOnClick;
			UIEventListener.Get(rihnoButton).onClick+=MyOnClick;
			UIEventListener.Get(wolfButton).onClick+=MyOnClick;
			UIEventListener.Get(wolfButton).onClick+=MyOnClick;
			UIEventListener.Get(HomeButton).onClick+=MyOnClick;
			
			}

	
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Buttons are matched by GameObject name in order, and names with no match do nothing.
	/// </summary>
	void MyOnClick(GameObject btn)
		{
		
           
			if(btn.gameObject.name ==lionButton.name)
			{
				Application.LoadLevel(Application.loadedLevel + 1);
				PlayerPrefs.SetString("EnemyName","Lion");
				
			}
			else if (btn.gameObject.name ==boreButton.name)
			{
				Application.LoadLevel(Application.loadedLevel + 1);
				PlayerPrefs.SetString("EnemyName","Bore");
				
			}
			 else if (btn.gameObject.name ==stageButton.name)
			{
				Application.LoadLevel(Application.loadedLevel + 1);
				PlayerPrefs.SetString("EnemyName","Stage");
				
			}
			 else if (btn.gameObject.name ==rihnoButton.name)
			 {
					Application.LoadLevel(Application.loadedLevel + 1);
					PlayerPrefs.SetString("EnemyName","Rihno");
				
			}
			else if (btn.gameObject.name ==wolfButton.name)
			{
					Application.LoadLevel(Application.loadedLevel + 1);
					PlayerPrefs.SetString("EnemyName","Wolf");
			}
			else if(btn.gameObject.name ==HomeButton.name)
			{
				PlayerPrefs.SetInt("GoingHome",1);
				Application.LoadLevel(3);
			}
		}
	}

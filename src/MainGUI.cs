/*
 * Main menu that restores and toggles the saved music and sound settings and starts the game.
 * Awake reads the "MusicButton" and "sound" PlayerPrefs strings to choose which toggle buttons are
 * visible. Start then attaches one shared click handler and finds the music object by its
 * "bgmusic" tag. Each toggle hides itself, shows its opposite and saves the new state.
 */
using UnityEngine;

public class MainGUI : MonoBehaviour {
		public GameObject playButton;
		public GameObject	musiconButon;
		public GameObject	musicoffButton;
		public GameObject	Bgmuscic;
		public GameObject	soundOnBtton;
		public GameObject	soundOffButton;

		public GameObject	mCamera;
// Use this for initialization
		 void Awake() 
		 {
			// The camera must carry an AudioListener, because its enabled state is checked
			// together with the stored setting.
			mCamera=GameObject.FindGameObjectWithTag("MainCamera");
			if(PlayerPrefs.GetString("MusicButton")=="off")
				{musicoffButton.SetActive(true);}
			
		  // If the listener is off or the stored value is "off", the menu shows the sound-off
		  // button, keeps "off" stored and mutes the listener volume.
		  if(mCamera.GetComponent<AudioListener>().enabled==false || PlayerPrefs.GetString("sound")=="off")
		    {
				PlayerPrefs.SetString("sound","off");
				AudioListener.volume=0;
			soundOffButton.SetActive(true);
			soundOnBtton.SetActive(false);     
		    }
		  else
		   { 
		   soundOnBtton.SetActive(true);
		  }
		 }
		
		void Start () {
		
			UIEventListener.Get(soundOnBtton).onClick+=MyOnClick;
			UIEventListener.Get(soundOffButton).onClick+=MyOnClick;
			UIEventListener.Get(playButton).onClick+=MyOnClick;
			UIEventListener.Get(musiconButon).onClick+=MyOnClick;
			UIEventListener.Get(musicoffButton).onClick+=MyOnClick;	
			Bgmuscic=GameObject.FindGameObjectWithTag("bgmusic");				
		}
		
		// Update is called once per frame
		void Update () 
		{
		}
			
		/// <summary>
		/// Buttons are told apart by name. The music-on button is visible while music plays, so
		/// clicking it stores "off" and disables the AudioSource; the music-off button does the
		/// reverse.
		/// </summary>
		void MyOnClick(GameObject btn)
		{
			if (btn.gameObject.name==playButton.name)
			{
				Time.timeScale=1;
				
				Application.LoadLevel(Application.loadedLevel+1);
			}
			else if(btn.gameObject.name==musiconButon.name )
			{
				PlayerPrefs.SetString("MusicButton","off");
				musiconButon.SetActive(false);
				
					Bgmuscic.GetComponent<AudioSource>().enabled=false;
					
				musicoffButton.SetActive(true);
			}
			else if(btn.gameObject.name==musicoffButton.name)
			{
				PlayerPrefs.SetString("MusicButton","on");	
				musiconButon.SetActive(true);
				Bgmuscic.GetComponent<AudioSource>().enabled=true;
				musicoffButton.SetActive(false);
			}
			else if(btn.gameObject.name==soundOnBtton.name) 
				{				  
			        // Muting works two ways: the camera's listener is disabled and the global
			        // listener volume is set to 0. Unmuting restores the volume to 1 and
			        // re-enables the listener.
			        PlayerPrefs.SetString("sound","off");
					soundOnBtton.SetActive(false);
					mCamera.GetComponent<AudioListener>().enabled=false;
			        AudioListener.volume=0;
					soundOffButton.SetActive(true);				
				}
			else if (btn.gameObject.name==soundOffButton.name) {
				
				PlayerPrefs.SetString("sound","on");
					soundOffButton.SetActive(false);
			        AudioListener.volume=1;
					mCamera.GetComponent<AudioListener>().enabled=true;
					soundOnBtton.SetActive(true);					
				}
		}
}

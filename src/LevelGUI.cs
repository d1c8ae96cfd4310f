/*
 * Level-select screen for the enemy picked earlier. On start it rebuilds the LevelN unlock flags
 * in PlayerPrefs from that enemy's saved progress and hides the matching lock overlays, then sends
 * every button click through one handler. The handler starts a level only if its LevelN flag is 1
 * (level one needs no flag). It writes LevelNumber and EnemyNumber for the next scene to read and
 * loads the next build index, while home loads build index 1.
 */
using UnityEngine;

public class LevelGUI : MonoBehaviour {
		
		/// <summary>
		/// Lock overlays for buttons two to ten: LockN is hidden when the saved progress is at
		/// least N, which is also when LevelN+1 is set to 1.
		/// </summary>
		public GameObject Lock1;
		public GameObject Lock2;
		public GameObject Lock3;
		public GameObject Lock4;
		public GameObject Lock5;
		public GameObject Lock6;
		public GameObject Lock7;
		public GameObject Lock8;
		public GameObject Lock9;
		/// <summary>
		/// MyOnClick matches level buttons by GameObject name, so each needs a distinct name.
		/// </summary>
		public GameObject oneButton;	
		public GameObject twoButton;	
		public GameObject threeButton;	
		public GameObject fourButton;	
		public GameObject fiveButton;	
		public GameObject sixButton;	
		public GameObject sevenButton;	
		public GameObject eightButton;	
		public GameObject nineButton;	
		public GameObject tenButton;	
		public GameObject homeButton;
		public GameObject LoadingScene;
		public AsyncOperation async;
		public UISlider Slider;
		bool loading;
		public loading_Scene ls;
		 /// <summary>
		 /// Set in ShowLock and clamped to at most 9; ShowLock is its only writer, so an unmatched
		 /// EnemyName leaves the default 0.
		 /// </summary>
		 int	LevelIdentifier;
		void Start () {

				ls=GetComponent<loading_Scene>();
				loading=false;
				// All eleven buttons share one handler, which tells them apart by name.
				UIEventListener.Get(oneButton).onClick+=MyOnClick;
				UIEventListener.Get(twoButton).onClick+=MyOnClick;
				UIEventListener.Get(threeButton).onClick+=MyOnClick;
				UIEventListener.Get(fourButton).onClick+=MyOnClick;
				UIEventListener.Get(fiveButton).onClick+=MyOnClick;
				UIEventListener.Get(sixButton).onClick+=MyOnClick;
				UIEventListener.Get(sevenButton).onClick+=MyOnClick;
				UIEventListener.Get(eightButton).onClick+=MyOnClick;
				UIEventListener.Get(nineButton).onClick+=MyOnClick;
				UIEventListener.Get(tenButton).onClick+=MyOnClick;
				UIEventListener.Get(homeButton).onClick+=MyOnClick;
				
				// Runs after the listeners are attached and before any click can be handled, so
				// the LevelN flags are in place when MyOnClick reads them.
				ShowLock();
				
			}

		/// <summary>
		/// Sets the loading flag and starts an asynchronous load of build index 3, keeping the
		/// AsyncOperation in async.
		/// </summary>
		void LoadLevel()
		{
			loading=true;
			async=Application.LoadLevelAsync(3);
			
		}
		void Update()
		{
		}
		/// <summary>
		/// Compares the clicked object's name with each button's name in order; the first match
		/// wins and any other name does nothing. Levels two to ten run only when ShowLock stored 1
		/// under LevelN, so a click on a locked level is ignored with no feedback. Time.timeScale
		/// is reset to 1 before loading so the next scene does not inherit a changed time scale.
		/// </summary>
		void MyOnClick(GameObject btn)
		{
			// Level one has no unlock check and uses a single enemy.
			if (btn.gameObject.name==oneButton.name)
			{
				Time.timeScale=1;	
				// EnemyNumber and LevelNumber hand the choice to the scene at loadedLevel+1; the
				// enemy count runs 1, 2, 2, 3, 4 for levels one to five and stays at 5 from level
				// six on.
				PlayerPrefs.SetInt("EnemyNumber",1);
				PlayerPrefs.SetInt("LevelNumber",1);
				Application.LoadLevel(Application.loadedLevel+1);
				
			}
			else if (btn.gameObject.name==twoButton.name)
			{
				if(PlayerPrefs.GetInt("Level2")==1)
				{
					LoadLevel();
				Time.timeScale=1;	
				PlayerPrefs.SetInt("EnemyNumber",2);
				PlayerPrefs.SetInt("LevelNumber",2);
				Application.LoadLevel(Application.loadedLevel+1);
				}
			}
			else if (btn.gameObject.name==threeButton.name)
			{
				if(PlayerPrefs.GetInt("Level3")==1)
				{
				LoadLevel();
				Time.timeScale=1;	
				PlayerPrefs.SetInt("LevelNumber",3);
				PlayerPrefs.SetInt("EnemyNumber",2);
				Application.LoadLevel(Application.loadedLevel+1);
				}
			}
			else if (btn.gameObject.name==fourButton.name)
			{
				if(PlayerPrefs.GetInt("Level4")==1)
				{
				LoadLevel();
				Time.timeScale=1;	
				PlayerPrefs.SetInt("LevelNumber",4);
				PlayerPrefs.SetInt("EnemyNumber",3);
				Application.LoadLevel(Application.loadedLevel+1);
				}
				
			}
			else if (btn.gameObject.name==fiveButton.name)
			{
				if(PlayerPrefs.GetInt("Level5")==1)
				{
				LoadLevel();
				Time.timeScale=1;	
				PlayerPrefs.SetInt("LevelNumber",5);
				PlayerPrefs.SetInt("EnemyNumber",4);
				Application.LoadLevel(Application.loadedLevel+1);
				}		
			}
			else if (btn.gameObject.name==sixButton.name)
			{
				if(PlayerPrefs.GetInt("Level6")==1) 
				{
				LoadLevel();
				Time.timeScale=1;	
				PlayerPrefs.SetInt("LevelNumber",6);
				PlayerPrefs.SetInt("EnemyNumber",5);
				Application.LoadLevel(Application.loadedLevel+1);
				
				}
			}
			else if (btn.gameObject.name==sevenButton.name)
			{
				if(PlayerPrefs.GetInt("Level7")==1) 
				{
				LoadLevel();
				Time.timeScale=1;	
				PlayerPrefs.SetInt("LevelNumber",7);
				PlayerPrefs.SetInt("EnemyNumber",5);
				Application.LoadLevel(Application.loadedLevel+1);
				}
			}
			else if (btn.gameObject.name==eightButton.name)
			{
				if(PlayerPrefs.GetInt("Level8")==1) 
				{
				LoadLevel();
				Time.timeScale=1; 	
				PlayerPrefs.SetInt("LevelNumber",8);
				PlayerPrefs.SetInt("EnemyNumber",5);
				Application.LoadLevel(Application.loadedLevel+1);
				}
			}
			else if (btn.gameObject.name==nineButton.name)
			{
				if(PlayerPrefs.GetInt("Level9")==1) 
				{
				LoadLevel();
				Time.timeScale=1;
				PlayerPrefs.SetInt("LevelNumber",9);	
				PlayerPrefs.SetInt("EnemyNumber",5);
				Application.LoadLevel(Application.loadedLevel+1);
				}
			}
			else if (btn.gameObject.name==tenButton.name)
			{
				if(PlayerPrefs.GetInt("Level10")==1) 
				{
				LoadLevel();
				Time.timeScale=1;	
				PlayerPrefs.SetInt("LevelNumber",10);
				PlayerPrefs.SetInt("EnemyNumber",5);
				Application.LoadLevel(Application.loadedLevel+1);
                }	
				
			}
			else if (btn.gameObject.name==homeButton.name)
			{
				// Home also resets the time scale, and it loads build index 1 directly rather than
				// a relative index.
				Time.timeScale=1;	
				Application.LoadLevel(1);
				
			}
			
		}
		/// <summary>
		/// Rebuilds the unlock flags from scratch on every call: Level1 becomes 1 and
		/// Level2–Level10 become 0, then the current enemy's progress reopens levels, so no flags
		/// carry over from another enemy.
		/// </summary>
		void ShowLock()
		{
			PlayerPrefs.SetInt("Level1",1);
			PlayerPrefs.SetInt("Level2",0);
			PlayerPrefs.SetInt("Level3",0);
			PlayerPrefs.SetInt("Level4",0);
			PlayerPrefs.SetInt("Level5",0);
			PlayerPrefs.SetInt("Level6",0);
			PlayerPrefs.SetInt("Level7",0);
			PlayerPrefs.SetInt("Level8",0);
			PlayerPrefs.SetInt("Level9",0);
			PlayerPrefs.SetInt("Level10",0);
			// StageSelectionUi writes EnemyName, and each value picks its own progress key, so
			// spellings must match exactly, for example "Stage" reads LevelStag and "Bore" reads
			// LevelBoar.
			if(PlayerPrefs.GetString("EnemyName")=="Stage"){
			 LevelIdentifier=	PlayerPrefs.GetInt ("LevelStag");
			// Clamped to 9 because there are only nine locks; a stored 12 becomes 9 and opens all
			// ten levels. A negative value matches no case and leaves only level one open.
			if(LevelIdentifier>9){
					LevelIdentifier=9;}
				
			}
			else if(PlayerPrefs.GetString("EnemyName")=="Bore"){
				LevelIdentifier=	PlayerPrefs.GetInt ("LevelBoar");
				if(LevelIdentifier>9){
						LevelIdentifier=9;}
				
			}
			
			else if(PlayerPrefs.GetString("EnemyName")=="Lion"){
				LevelIdentifier=	PlayerPrefs.GetInt ("LevelLion");
				if(LevelIdentifier>9){
						LevelIdentifier=9;}
				
			}
			else if(PlayerPrefs.GetString("EnemyName")=="Rihno"){
				LevelIdentifier=	PlayerPrefs.GetInt ("LevelRihno");
				if(LevelIdentifier>9){
						LevelIdentifier=9;}
				
			}
			else if(PlayerPrefs.GetString("EnemyName")=="Wolf"){
				LevelIdentifier=	PlayerPrefs.GetInt ("LevelWolf");
				if(LevelIdentifier>9){
						LevelIdentifier=9;}
				
			}

			// The cases are cumulative: progress N hides Lock1..LockN and sets Level2..LevelN+1 to
			// 1. For example, LevelLion = 4 hides Lock1–Lock4 and sets Level2–Level5, so buttons
			// one to five start levels and six to ten stay locked.
			switch(LevelIdentifier)
			 {
			// Zero progress keeps every lock visible, and only level one, set above, is playable.
			case 0:
				break;
				case 1:
				         Lock1.SetActive(false);
				         PlayerPrefs.SetInt("Level2",1);
				         break;
				case 2:
				         Lock1.SetActive(false);	
						 PlayerPrefs.SetInt("Level2",1);	
						 Lock2.SetActive(false);
						 PlayerPrefs.SetInt("Level3",1);
				         break;
			         case 3:
				         Lock1.SetActive(false);
						 PlayerPrefs.SetInt("Level2",1);	
						 Lock2.SetActive(false);
						 PlayerPrefs.SetInt("Level3",1);
						 Lock3.SetActive(false);
						 PlayerPrefs.SetInt("Level4",1);
				         break;
				case 4:
				         Lock1.SetActive(false);
						 PlayerPrefs.SetInt("Level2",1);	
						 Lock2.SetActive(false);
						 PlayerPrefs.SetInt("Level3",1);
						 Lock3.SetActive(false);
						 PlayerPrefs.SetInt("Level4",1);
						 Lock4.SetActive(false);
						 PlayerPrefs.SetInt("Level5",1);
				         break;
			         case 5:
				         Lock1.SetActive(false);
						 PlayerPrefs.SetInt("Level2",1);	
						 Lock2.SetActive(false);
						 PlayerPrefs.SetInt("Level3",1);
						 Lock3.SetActive(false);
						 PlayerPrefs.SetInt("Level4",1);
						 Lock4.SetActive(false);
						 PlayerPrefs.SetInt("Level5",1);
						 Lock5.SetActive(false);
						 PlayerPrefs.SetInt("Level6",1);
						break;
					case 6:
				         Lock1.SetActive(false);
						 PlayerPrefs.SetInt("Level2",1);	
						 Lock2.SetActive(false);
						 PlayerPrefs.SetInt("Level3",1);
						 Lock3.SetActive(false);
						 PlayerPrefs.SetInt("Level4",1);
						 Lock4.SetActive(false);
						 PlayerPrefs.SetInt("Level5",1);
						 Lock5.SetActive(false);
						 PlayerPrefs.SetInt("Level6",1);
						 Lock6.SetActive(false);
						 PlayerPrefs.SetInt("Level7",1);
						 
			         break;
				   case 7:
				         Lock1.SetActive(false);
						 PlayerPrefs.SetInt("Level2",1);	
						 Lock2.SetActive(false);
						 PlayerPrefs.SetInt("Level3",1);
						 Lock3.SetActive(false);
						 PlayerPrefs.SetInt("Level4",1);
						 Lock4.SetActive(false);
						 PlayerPrefs.SetInt("Level5",1);
						 Lock5.SetActive(false);
						 PlayerPrefs.SetInt("Level6",1);
						 Lock6.SetActive(false);
						 PlayerPrefs.SetInt("Level7",1);
				         Lock7.SetActive(false);
						 PlayerPrefs.SetInt("Level8",1);
				         break;
				case 8:
				         Lock1.SetActive(false);
						 PlayerPrefs.SetInt("Level2",1);	
						 Lock2.SetActive(false);
						 PlayerPrefs.SetInt("Level3",1);
						 Lock3.SetActive(false);
						 PlayerPrefs.SetInt("Level4",1);
						 Lock4.SetActive(false);
						 PlayerPrefs.SetInt("Level5",1);
						 Lock5.SetActive(false);
						 PlayerPrefs.SetInt("Level6",1);
						 Lock6.SetActive(false);
						 PlayerPrefs.SetInt("Level7",1);
				         Lock7.SetActive(false);
						 PlayerPrefs.SetInt("Level8",1);
				         Lock8.SetActive(false);
						 PlayerPrefs.SetInt("Level9",1);
				         break;
				// At the clamped maximum all nine locks are hidden and all ten levels are open.
				case 9:
				         Lock1.SetActive(false);
						 PlayerPrefs.SetInt("Level2",1);	
						 Lock2.SetActive(false);
						 PlayerPrefs.SetInt("Level3",1);
						 Lock3.SetActive(false);
						 PlayerPrefs.SetInt("Level4",1);
						 Lock4.SetActive(false);
						 PlayerPrefs.SetInt("Level5",1);
						 Lock5.SetActive(false);
						 PlayerPrefs.SetInt("Level6",1);
						 Lock6.SetActive(false);
						 PlayerPrefs.SetInt("Level7",1);
				         Lock7.SetActive(false);
						 PlayerPrefs.SetInt("Level8",1);
				         Lock8.SetActive(false);
						 PlayerPrefs.SetInt("Level9",1);
				         Lock9.SetActive(false);
						 PlayerPrefs.SetInt("Level10",1);
				         
						break;
		        
			}
			
			
		}
}

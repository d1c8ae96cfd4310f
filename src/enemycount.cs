/*
 * Counts objects tagged "Enemy" plus "Stage". At start the total goes into TotalEnemies and
 * PlayerPrefs; every frame the remaining count goes into EnemiesLeft, and LevelSucceed is set to 1
 * once none remain.
 */
using UnityEngine;

public class enemycount : MonoBehaviour
{
	private GUIText text1 ;
	public int count ;
	public static int TotalEnemies;
	public bool levelUp;
	public GameObject Player;
	public	int StageCount;

	// Use this for initialization
	void Start()
	{ 
		text1 = GetComponent<GUIText>() ;
		count = GameObject.FindGameObjectsWithTag("Enemy").Length;
		StageCount=GameObject.FindGameObjectsWithTag("Stage").Length;
		TotalEnemies=count+ StageCount;
		PlayerPrefs.SetInt("TotalEnemies",TotalEnemies);
		
	}
	
	
	void Update()
	{ 		
			count = GameObject.FindGameObjectsWithTag("Enemy").Length;
			StageCount=GameObject.FindGameObjectsWithTag("Stage").Length;
			int	EnemiesLeft= (count+ (StageCount));
		PlayerPrefs.SetInt("EnemiesLeft",EnemiesLeft);
		// This is also true in a scene that never had any tagged enemies.
		if(EnemiesLeft<=0)
		{
			PlayerPrefs.SetInt("LevelSucceed",1);
		}
		
	}
}

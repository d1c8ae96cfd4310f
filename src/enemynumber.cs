using UnityEngine;

/// <summary>
/// Shows the enemy total stored by enemycount.
/// </summary>
public class enemynumber : MonoBehaviour {

  public UILabel text1 ;
	public int TotalEnemy;
	// Use this for initialization
	void Start () 
	{
		}
	
	// Update is called once per frame
	void Update ()
	{
		text1.text="EnemiesTotal="+ PlayerPrefs.GetInt("TotalEnemies");
	}
}

/*
 * Player health starting at StartingHealth. TakeDamage subtracts the amount and ends the player
 * when health reaches zero, the StagEnemy on the same object reports Timout, or the static
 * timer.levelFail is set. It then marks the player dead, stores LevelFailed, clears
 * timer.levelFail, spawns bloodsplash and plays DeathClip.
 */
using UnityEngine;

public class playerHealth : MonoBehaviour {
	
	public int StartingHealth= 100;

	public int CurrentHealth;
	public bool EnemyInRange;
	private Enemy EnemScrip;
	public AudioSource PlayerAudio;
	public AudioClip DeathClip;
	public bool IsDiedd;	
	private StagEnemy _StageEnemy;
	
	public GameObject bloodsplash;
	// Use this for initialization
	
	void Awake () 
	{	
		_StageEnemy=GetComponent<StagEnemy>();
		CurrentHealth=StartingHealth;
	}	
	void Start () 
	{
		PlayerAudio=GetComponent<AudioSource>();
		
	}
	
	// Update is called once per frame
	void Update () 
	{    if (PlayerPrefs.GetString("playerInrange")=="true")
		{
	}
	}
	public void TakeDamage (int amount)
	{  
		// IsDiedd lets the death branch run only once. From 100, hits of 40 leave 60, then 20,
		// then −20, which triggers it; later calls return here.
		if(IsDiedd)
			{return;}
		CurrentHealth-=amount;
		if(CurrentHealth<=0 ||_StageEnemy.Timout||timer.levelFail)
		{   
			Debug.Log("level failed"+ timer.levelFail);
			IsDiedd=true;
			PlayerPrefs.SetInt("LevelFailed",1);
			timer.levelFail=false;
			Vector3 bloodPosition = new Vector3(this.gameObject.transform.position.x+40.0f, this.gameObject.transform.position.y-10.0f, this.gameObject.transform.position.z +50.0f);
		    Instantiate(bloodsplash, bloodPosition, gameObject.transform.rotation);
			PlayerAudio.clip= DeathClip;
			PlayerAudio.Play();
		
		}
			
	}
}

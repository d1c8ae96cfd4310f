/*
 * Drives a stag that idles until Shield.Stag_enemy is set, then keeps picking random ground
 * targets and running to them. Each time it also starts Delay, which after 15 seconds stores
 * LevelFailed and clears the flag, so the stag idles again. Once EnemyHealth reports death, the
 * flag is cleared and the death animation plays before the object is destroyed 2.3 seconds later.
 */
using UnityEngine;
using System.Collections;

public class StagEnemy : MonoBehaviour {

	public float Speeed =2.5f;
	public int timethink;
	public EnemyHealth _EnemyHealth;
	public bool Timout;
	public Vector3 targetPosition;
	public Animation Anim;
	private BoarAnimator _BoreAnimatorScript; 
	void Awake () 
	{
		 _EnemyHealth=GetComponent<EnemyHealth>(); 
		 Anim=GetComponent<Animation>();
		 _BoreAnimatorScript = GetComponent<BoarAnimator>();
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
			if(! Shield.Stag_enemy && ! _EnemyHealth._Isdead)
			{
		
				Anim.Play("idle1");
			}
			else if(Shield.Stag_enemy && !_EnemyHealth._Isdead)
			{
				print("here"+ Shield.Stag_enemy +"isdead:" +_EnemyHealth._Isdead);
			if(timethink<=0)
			{
				// The integer overloads give x from 20 to 39 and z from 24 to 34; y is replaced
				// below.
				targetPosition=new Vector3(Random.Range(20,40),0,Random.Range(24,35));
				timethink=Random.Range(500,50);
				StartCoroutine("Delay",20f);
				if(_EnemyHealth._Isdead)
					{
						StopCoroutine("Delay");
						Timout=false;
						PlayerPrefs.SetInt("LevelSucceed",1);
					}
				Destroy(gameObject,60.0f);
			}
			else
			{
				timethink--;
			}
				Anim.Play("run");
				// Using the stag's own height keeps LookAt level and the movement horizontal.
				targetPosition.y = transform.position.y;
				transform.LookAt(targetPosition);
				// MoveTowards never overshoots the target; at Speeed 2.5 the stag covers 2.5 units
				// per second.
				transform.position = Vector3.MoveTowards(transform.position, targetPosition, Time.deltaTime * Speeed);
				
				
			
			if(_EnemyHealth._Isdead)
			{
				
				
				
			 	Shield.Stag_enemy=false;
			   	Anim.Play("death");
				Destroy (gameObject,2.3f);
				
			}
		}if (_EnemyHealth._Isdead)
			   		{
			   				
            		
                	Shield.Stag_enemy=false;
			   	StopCoroutine("Delay");
			   	Debug.Log(Shield.Stag_enemy);
					Anim.Play("death");
					Destroy (gameObject,2.3f);
				}
	}
	IEnumerator Delay(float t)
	{	
			yield return new WaitForSeconds(15);
			PlayerPrefs.SetInt("LevelFailed",1);
			Shield.Stag_enemy=false;
			print("Bug here");
	}
	
}

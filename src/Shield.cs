/*
 * Trigger on a child of an enemy that reacts when a collider tagged "Bullet" enters. If the parent
 * is named "STAG(Clone)" it raises the static Stag_enemy flag that StagEnemy polls; any other
 * parent gets an EsccapeAnimation message. The shield object must have a parent.
 */
using UnityEngine;

public class Shield : MonoBehaviour {
	
	public static bool Stag_enemy;
	public static bool _Escape =false;
	public int Timer;
	public GameObject Go;
	public Vector3 targetPosition;
	Animation Anim;
	
	public GameObject Enemyobject;
	public int Counter=30;
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
	void OnTriggerEnter (Collider other)
    {
       print ("trigering Shield Object");
     

       
	  
	  
		 GameObject Enemyobject =this.transform.parent.gameObject;
		  Debug.Log(Enemyobject);
	  
		if(Enemyobject.name== "STAG(Clone)" && other.collider.tag =="Bullet")
		{
		Stag_enemy=true;
		}
	  
	  else if(other.collider.tag=="Bullet")
		 {
			
	     Enemyobject.GetComponent<Enemy>().SendMessage("EsccapeAnimation");	
	     Debug.Log(Enemyobject.collider.tag);
	    
    	
	    	
    	
    	}
	
    }
}

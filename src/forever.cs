/*
 * Keeps one instance alive across scene loads: the first to wake registers in _forver and
 * survives, and later copies destroy themselves. SoundOnOff flips its AudioSource.
 */
using UnityEngine;

public class forever : MonoBehaviour {
	
	public static  forever  _forver;
	void Awake()
	{
		if(_forver)
		{
			Destroy(this.gameObject);
		}
		else
		{
			_forver =this;
			DontDestroyOnLoad(this.transform.gameObject);
		}
	}
	void Update () 
	{

	
	}
	public void SoundOnOff()
	{
		this.transform.gameObject.GetComponent<AudioSource>().enabled=!this.transform.gameObject.GetComponent<AudioSource>().enabled;
	}
}

/*
 * Every half second after the object is enabled, checks whether its particle system or any child
 * system is still alive, then deactivates or destroys the object once all have stopped.
 */
using UnityEngine;
using System.Collections;

[RequireComponent (typeof(ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour
{	
	public bool OnlyDeactivate;
	
	void OnEnable()
	{
		StartCoroutine("CheckIfAlive");
	}
	
	IEnumerator CheckIfAlive ()
	{
		ParticleSystem ps = GetComponent<ParticleSystem>();
		while(ps != null)
		{
			yield return new WaitForSeconds(0.5f);
			if(!ps.IsAlive(true))
			{
				if(OnlyDeactivate)
					{ this.gameObject.SetActive(false); }
				else
					GameObject.Destroy(gameObject);
				break;
			}
		}
	}
}

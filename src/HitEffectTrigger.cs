/*
 * On a 2D trigger contact with an "enemy" or "enemyFire" tagged collider, deals the player's _dame
 * to it, adds to the player's mana fill, and spawns a pooled hit effect at this trigger's
 * position.
 */
using UnityEngine; 

public class HitEffectTrigger : MonoBehaviour {
	public GameObject HitEffect;
	
	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.tag == "enemy") {
			Player.instance._mana.fillAmount += Player.instance._dame * 0.01f;
			other.GetComponent<enemy0>().hit(Player.instance._dame);
			Transform eff = PathologicalGames.PoolManager.Pools["Eff"].Spawn("Eff1");
			eff.position = transform.position;
			// The x-offset divided by its absolute value gives 1 when this trigger is right of the
			// player and -1 when left, so the effect's Y rotation is 0 or 180.
			eff.eulerAngles = new Vector3(0,90 - 90 * (Mathf.Abs(transform.position.x-Player.instance.transform.position.x)/(transform.position.x-Player.instance.transform.position.x)),0);
		}
		if(other.gameObject.tag == "enemyFire") {
			Player.instance._mana.fillAmount += Player.instance._dame * 0.035f;
			other.GetComponent<E1Control>().hit(Player.instance._dame);
			Transform eff = PathologicalGames.PoolManager.Pools["Eff"].Spawn("Eff1");
			eff.position = transform.position;
			eff.eulerAngles = new Vector3(0,90 - 90 * (Mathf.Abs(transform.position.x-Player.instance.transform.position.x)/(transform.position.x-Player.instance.transform.position.x)),0);
		}
	}
}

/*
 * Takes damage from Player or StickmanSound bodies that hit it and, once Health reaches zero,
 * spawns the boom and boomsound prefabs and destroys itself.
 */
using UnityEngine;

public class TNT : MonoBehaviour {

    public
        int Health; //жизни бирки

    public 
        GameObject boom,//что создается
                   boomsound;

	void OnCollisionEnter2D(Collision2D coll)
	{
		if (coll.gameObject.tag == "Player" || coll.gameObject.tag == "StickmanSound") {
						// Speed is truncated to an int: Health 10 hit at 4.7 drops to 6.
						Health -= (int)(coll.gameObject.GetComponent<Rigidbody2D> ().velocity.magnitude);
				}
        if (Health<=0)
        {
			Instantiate(boom, transform.position, Quaternion.identity);
            Instantiate(boomsound, transform.position, Quaternion.identity);
			Destroy(gameObject);
        }
	}
}

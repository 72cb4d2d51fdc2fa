/*
 * Sets up a ragdoll: at start it turns off collisions between pairs of its own limb colliders,
 * then frees the bodies in kk from kinematic control the first time a trigger meets a Player,
 * Stickman, Wheel or Pacman tag. The named limb fields serve only the collision setup, kk only the
 * release, and firstDmg latches the release so it happens at most once.
 */
using UnityEngine;

public class ignore : MonoBehaviour 
{//отключение коллизий всего тела в рэгдаллке
    /// <summary>
    /// Each of these needs a Collider2D, since Start passes each one's collider to
    /// Physics2D.IgnoreCollision.
    /// </summary>
    public Transform
        Head,
        body1, 
        body2, 
        hend1, 
        hend2,
        Bhend1, 
        Bhend2, 
        leg1, 
        leg2, 
        Bleg1, 
        Bleg2;

    /// <summary>
    /// Must hold at least 11 entries, each with a Rigidbody2D; only the first 11 are switched.
    /// </summary>
    public Transform[] 
        kk;

	/// <summary>
	/// Set to true by the first release; if already true at start, for example from the Inspector,
	/// the bodies are never freed.
	/// </summary>
	public bool
		firstDmg;

	void Start () 
	{

        // Each call stops contacts between one pair; head and body, head and legs, body1 and
        // body2, hend1 and hend2, and Bhend1 and Bhend2 are never paired, so those still collide.
        Physics2D.IgnoreCollision(hend1.GetComponent<Collider2D>(), body1.GetComponent<Collider2D>());

        Physics2D.IgnoreCollision(hend1.GetComponent<Collider2D>(), Head.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(hend2.GetComponent<Collider2D>(), Head.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bhend1.GetComponent<Collider2D>(), Head.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bhend2.GetComponent<Collider2D>(), Head.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(hend2.GetComponent<Collider2D>(), body1.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bhend1.GetComponent<Collider2D>(), body1.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bhend2.GetComponent<Collider2D>(), body1.GetComponent<Collider2D>());

        // body1 and body2 each ignore all four hands and all four legs.
        Physics2D.IgnoreCollision(leg1.GetComponent<Collider2D>(), body1.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(leg2.GetComponent<Collider2D>(), body1.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bleg1.GetComponent<Collider2D>(), body1.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bleg2.GetComponent<Collider2D>(), body1.GetComponent<Collider2D>());

        Physics2D.IgnoreCollision(hend1.GetComponent<Collider2D>(), body2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(hend2.GetComponent<Collider2D>(), body2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bhend1.GetComponent<Collider2D>(), body2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bhend2.GetComponent<Collider2D>(), body2.GetComponent<Collider2D>());

        Physics2D.IgnoreCollision(leg1.GetComponent<Collider2D>(), body2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(leg2.GetComponent<Collider2D>(), body2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bleg1.GetComponent<Collider2D>(), body2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bleg2.GetComponent<Collider2D>(), body2.GetComponent<Collider2D>());

        // Each front hand ignores each back hand.
        Physics2D.IgnoreCollision(hend1.GetComponent<Collider2D>(), Bhend1.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(hend2.GetComponent<Collider2D>(), Bhend1.GetComponent<Collider2D>());

        Physics2D.IgnoreCollision(hend1.GetComponent<Collider2D>(), Bhend2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(hend2.GetComponent<Collider2D>(), Bhend2.GetComponent<Collider2D>());

        // From here each front hand is paired with all four legs, then each back hand below.
        Physics2D.IgnoreCollision(hend1.GetComponent<Collider2D>(), leg1.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(hend2.GetComponent<Collider2D>(), leg2.GetComponent<Collider2D>());

        Physics2D.IgnoreCollision(hend1.GetComponent<Collider2D>(), Bleg1.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(hend2.GetComponent<Collider2D>(), Bleg2.GetComponent<Collider2D>());

        Physics2D.IgnoreCollision(hend1.GetComponent<Collider2D>(), Bleg2.GetComponent<Collider2D>());

        Physics2D.IgnoreCollision(hend1.GetComponent<Collider2D>(), leg2.GetComponent<Collider2D>());

        Physics2D.IgnoreCollision(hend2.GetComponent<Collider2D>(), Bleg1.GetComponent<Collider2D>());

        Physics2D.IgnoreCollision(hend2.GetComponent<Collider2D>(), leg1.GetComponent<Collider2D>());

        Physics2D.IgnoreCollision(Bhend1.GetComponent<Collider2D>(), leg1.GetComponent<Collider2D>());

        Physics2D.IgnoreCollision(Bhend2.GetComponent<Collider2D>(), leg1.GetComponent<Collider2D>());

        Physics2D.IgnoreCollision(Bhend1.GetComponent<Collider2D>(), Bleg1.GetComponent<Collider2D>());

        Physics2D.IgnoreCollision(Bhend2.GetComponent<Collider2D>(), Bleg1.GetComponent<Collider2D>());
        
        Physics2D.IgnoreCollision(Bhend1.GetComponent<Collider2D>(), leg2.GetComponent<Collider2D>());

        Physics2D.IgnoreCollision(Bhend2.GetComponent<Collider2D>(), leg2.GetComponent<Collider2D>());


        Physics2D.IgnoreCollision(Bhend1.GetComponent<Collider2D>(), Bleg2.GetComponent<Collider2D>());
        
        Physics2D.IgnoreCollision(Bhend2.GetComponent<Collider2D>(), Bleg2.GetComponent<Collider2D>());

        // All six pairings of the four legs appear, with leg1 and Bleg1 listed twice; a repeated
        // call only sets the same pair ignored again.
        Physics2D.IgnoreCollision(Bleg1.GetComponent<Collider2D>(), Bleg2.GetComponent<Collider2D>());

        Physics2D.IgnoreCollision(Bleg1.GetComponent<Collider2D>(), leg2.GetComponent<Collider2D>());

        Physics2D.IgnoreCollision(Bleg1.GetComponent<Collider2D>(), leg1.GetComponent<Collider2D>());


        Physics2D.IgnoreCollision(leg1.GetComponent<Collider2D>(), Bleg2.GetComponent<Collider2D>());

        Physics2D.IgnoreCollision(leg1.GetComponent<Collider2D>(), Bleg1.GetComponent<Collider2D>());

        Physics2D.IgnoreCollision(leg1.GetComponent<Collider2D>(), leg2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(leg2.GetComponent<Collider2D>(), Bleg2.GetComponent<Collider2D>());
    }

	/// <summary>
	/// Turns the bodies in kk's first 11 entries from kinematic to dynamic so the physics
	/// simulation moves them; firstDmg makes later calls do nothing.
	/// </summary>
	public void IsKinematic(){
		if (!firstDmg) {
            // The bound is a fixed 11, not kk.Length; any extra entries stay kinematic.
            for (int i = 0; i < 11; i++)
            {
                kk[i].GetComponent<Rigidbody2D>().isKinematic = false;
            }
            // Latched after the loop, so once released the ragdoll is never made kinematic again
            // here.
            firstDmg = true;
		}
	}


	/// <summary>
	/// Only triggers from these four tags release the ragdoll; tags are compared exactly, case
	/// included.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col){
		if(col.tag == "Player"
           || col.tag == "Stickman"
           || col.tag == "Wheel" 
           || col.tag == "Pacman")
            if (!firstDmg) {
                // IsKinematic checks firstDmg itself as well, so a direct call to it also releases
                // at most once.
                IsKinematic();
            }
  	}
}

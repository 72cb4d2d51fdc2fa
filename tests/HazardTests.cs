/*
 * Exercises the level's hazard and figure scripts one at a time. Each test builds its objects with
 * Make or Figure, sends the collision and trigger messages that a frame would deliver, and asserts
 * on score, health, sprites, sounds and which objects survive. Hit sends a full contact, enter
 * then exit, from a fresh tagged body moving at the given speed. Touch hands a trigger a fresh
 * tagged collider. Spawned copies are counted by tag, and hidden prefabs stay in the scene's list,
 * so each count includes the prefab itself.
 */
using UnityEngine;
using Xunit;
using static Scenes;

/// <summary>
/// What the car meets in a level: the stick figure, hazards, sounds and the track.
/// </summary>
public class HazardTests : Host {

	public HazardTests() : base(4){
		// Score is static, and xUnit builds a new instance for each test, so this resets it before
		// every one.
		PauseMenu.Score = 0;
	}
	
	// The figure's body, worth +5 a hit (CarCount 2), with 30 health.
	private static RagDoll Limb(){
		RagDoll limb = Figure().body1.GetComponent<RagDoll>();
		// The two blood prefabs are shared by the whole figure; tagging them lets the tests count
		// their copies.
		limb.udar.tag = "Blood";
		limb.udar2.tag = "Splash";
		// Figure leaves Start to the host, so the limb's Start is sent here.
		limb.gameObject.SendMessage("Start");
		return limb;
	}
	
	private static void Hit(Component target, string tag, float speed = 0){
		Rigidbody2D hitter = Make<Rigidbody2D>(tag);
		hitter.velocity = new Vector2(speed, 0);
		// The Collision2D carries only the hitter's object, whose tag and Rigidbody2D velocity the
		// target can read.
		target.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(hitter.gameObject));
		target.gameObject.SendMessage("OnCollisionExit2D", new Collision2D(hitter.gameObject));
	}
	
	private static void Touch(Component target, string tag){
		target.gameObject.SendMessage("OnTriggerEnter2D", Make<Collider2D>(tag));
	}
	
	[Fact]
	public void LimbScoresTearsOffAndTurnsToMeat(){
		RagDoll limb = Limb();
		Rigidbody2D body = limb.GetComponent<Rigidbody2D>();
		body.velocity = new Vector2(5, 0);
		Time.deltaTime = 0.6f;
		Frames(2, limb);
		Assert.True(limb.hg.enabled);
		Hit(limb, "Ground");
		Assert.Equal(10, PauseMenu.Score);
		Assert.Equal(25, limb.health);
		// Two Splash objects means the tagged prefab plus one copy.
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Splash").Length);
		Frames(1, limb);
		Assert.True(limb.hg.enabled);
		Frames(1, limb);
		Assert.False(limb.hg.enabled);
		Assert.Same(limb.part1, limb.GetComponent<SpriteRenderer>().sprite);
		Assert.True(limb.kishki.active);
		body.velocity = new Vector2(30, 0);
		Frames(1, limb);
		Hit(limb, "Ground");
		Assert.Equal(45, PauseMenu.Score);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Blood").Length);
		Frames(1, limb);
		Assert.True(limb.meat.active);
		// Figure parented the meat to the limb, and a removal takes the object's children with it.
		// The meat surviving means it was no longer the limb's child when the limb was destroyed.
		Assert.True((bool)limb.meat);
		Assert.False((bool)limb.gameObject);
	}
	
	[Fact]
	public void SlowHitsLeaveTheLimb(){
		RagDoll limb = Limb();
		limb.GetComponent<Rigidbody2D>().velocity = new Vector2(2.9f, 0);
		Frames(1, limb);
		Hit(limb, "Ground");
		Hit(limb, "Player", 2.9f);
		Assert.Equal(0, PauseMenu.Score);
		Assert.Equal(30, limb.health);
		// Only the prefab carries the tag, so no splash was spawned.
		Assert.Single(GameObject.FindGameObjectsWithTag("Splash"));
	}
	
	[Fact]
	public void FigureIgnoresItselfAndFallsOnceOnFirstTouch(){
		ignore figure = Figure();
		Transform[] limbs = figure.kk;
		figure.gameObject.SendMessage("Start");
		Assert.True(Physics2D.GetIgnoreCollision(figure.hend1.GetComponent<Collider2D>(), figure.body1.GetComponent<Collider2D>()));
		Assert.True(Physics2D.GetIgnoreCollision(figure.leg2.GetComponent<Collider2D>(), figure.Bleg2.GetComponent<Collider2D>()));
		Assert.False(Physics2D.GetIgnoreCollision(figure.Head.GetComponent<Collider2D>(), figure.body1.GetComponent<Collider2D>()));
		Touch(figure, "Ground");
		Assert.All(limbs, part => Assert.True(part.GetComponent<Rigidbody2D>().isKinematic));
		Touch(figure, "Wheel");
		Assert.All(limbs, part => Assert.False(part.GetComponent<Rigidbody2D>().isKinematic));
		// Limb 0 is made kinematic again so that a second release would show.
		limbs[0].GetComponent<Rigidbody2D>().isKinematic = true;
		Touch(figure, "Player");
		Assert.True(limbs[0].GetComponent<Rigidbody2D>().isKinematic);
	}
	
	[Fact]
	public void CrateLosesHealthByHitSpeedAndExplodes(){
		TNT crate = Make<TNT>();
		crate.Health = 10;
		crate.boom = new GameObject("boom");
		crate.boom.tag = "Boom";
		crate.boomsound = new GameObject("boomsound");
		crate.boomsound.tag = "BoomSound";
		crate.transform.position = new Vector3(3, 1, 0);
		Hit(crate, "Player", 0.9f);
		Hit(crate, "StickmanSound", 4.9f);
		// Hits at 0.9 and 4.9 together take 4 of the 10 health.
		Assert.Equal(6, crate.Health);
		Hit(crate, "Player", 6);
		Assert.False((bool)crate.gameObject);
		// Index 1 is the copy: the prefab joined the scene list first, and copies are appended.
		Assert.Equal(new Vector3(3, 1, 0), GameObject.FindGameObjectsWithTag("Boom")[1].transform.position);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("BoomSound").Length);
	}
	
	[Fact]
	public void ExplosionSoundPlaysThenGoes(){
		boobSound sound = Make<boobSound>();
		AudioSource source = sound.gameObject.AddComponent<AudioSource>();
		sound.boom = new AudioClip();
		sound.time = 1;
		sound.gameObject.SendMessage("Start");
		Assert.Same(sound.boom, source.clip);
		Assert.True(source.isPlaying);
		Time.deltaTime = 0.5f;
		// At 0.5 s a frame, two frames reach time 1 and the object is still there; it is gone
		// after the third.
		Frames(2, sound);
		Assert.True((bool)sound.gameObject);
		Frames(1, sound);
		Assert.False((bool)sound.gameObject);
	}
	
	[Fact]
	public void SawTurnsBloodyOnAFastStickFigureHit(){
		Saw saw = Make<Saw>();
		AudioSource source = saw.gameObject.AddComponent<AudioSource>();
		SpriteRenderer sprite = saw.gameObject.AddComponent<SpriteRenderer>();
		Rigidbody2D body = saw.gameObject.AddComponent<Rigidbody2D>();
		saw.sawsound = new AudioClip();
		saw.bloodsaw = new Sprite();
		saw.gameObject.SendMessage("Start");
		body.velocity = new Vector2(3, 0);
		// At speed 3 the saw keeps its sprite; at 4 it turns bloody.
		Hit(saw, "StickmanSound");
		Assert.Null(sprite.sprite);
		body.velocity = new Vector2(4, 0);
		Hit(saw, "StickmanSound");
		Assert.Same(saw.bloodsaw, sprite.sprite);
		Assert.Same(saw.sawsound, source.clip);
		Assert.True(source.isPlaying);
	}
	
	[Fact]
	public void PaprigunIsRemovedByTheCarOrAWheel(){
		Paprigun byCar = Make<Paprigun>();
		Paprigun byWheel = Make<Paprigun>();
		Hit(byCar, "Ground");
		Assert.True((bool)byCar.gameObject);
		Hit(byCar, "Player");
		Hit(byWheel, "Wheel");
		Assert.False((bool)byCar.gameObject);
		Assert.False((bool)byWheel.gameObject);
	}
	
	[Fact]
	public void CarSoundsFollowHitSpeed(){
		Sounds sounds = Make<Sounds>();
		AudioSource source = sounds.gameObject.AddComponent<AudioSource>();
		Rigidbody2D body = sounds.gameObject.AddComponent<Rigidbody2D>();
		sounds.Met = new AudioClip();
		sounds.Stick = new AudioClip();
		sounds.gameObject.SendMessage("Start");
		// At 5 a ground hit sounds but a stick-figure hit does not; at 6 the stick-figure clip
		// plays.
		body.velocity = new Vector2(3, 0);
		Hit(sounds, "Ground");
		Assert.False(source.isPlaying);
		body.velocity = new Vector2(5, 0);
		Hit(sounds, "StickmanSound");
		Assert.False(source.isPlaying);
		Hit(sounds, "Ground");
		Assert.Same(sounds.Met, source.clip);
		Assert.True(source.isPlaying);
		body.velocity = new Vector2(6, 0);
		Hit(sounds, "StickmanSound");
		Assert.Same(sounds.Stick, source.clip);
		// The stub keeps isPlaying until Stop, so stopping first lets the last assertion see only
		// the Katalka hit.
		source.Stop();
		sounds.gameObject.name = "Katalka";
		Hit(sounds, "Ground");
		Assert.False(source.isPlaying);
	}
	
	[Fact]
	public void PortalAndRef180RightThePlayer(){
		Collider2D player = Make<Collider2D>("Player");
		player.transform.localRotation = Quaternion.EulerAngles(0, 0, 2);
		Portal portal = Make<Portal>();
		portal.ToPos = new Vector3(7, 3, 5);
		portal.gameObject.SendMessage("OnTriggerEnter2D", player);
		// The z of 5 in ToPos is expected to be dropped, leaving the player at z 0.
		Assert.Equal(new Vector3(7, 3, 0), player.transform.localPosition);
		Assert.Equal(Quaternion.identity, player.transform.localRotation);
		player.transform.localRotation = Quaternion.EulerAngles(0, 0, 2);
		Make<Ref180>().gameObject.SendMessage("OnTriggerEnter2D", player);
		Assert.Equal(Quaternion.identity, player.transform.localRotation);
	}
	
	[Fact]
	public void PorsMovesBetweenItsBounds(){
		Pors pors = Make<Pors>();
		pors.up = true;
		pors.down2 = new Vector3(0, 1, 0);
		pors.up2 = new Vector3(0, 3, 0);
		pors.speed = 2;
		pors.gameObject.SendMessage("Start");
		Time.deltaTime = 0.5f;
		float[] heights = new float[5];
		for(int i=0; i < 5; i++){
			Frames(1, pors);
			heights[i] = pors.transform.localPosition.y;
		}
		// At speed 2 and 0.5 s a frame, each step is 1 unit: up to the bound 3, back down to 1,
		// then up again.
		Assert.Equal(new float[]{ 2, 3, 2, 1, 2 }, heights);
	}
}

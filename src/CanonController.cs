/*
 * Drives an enemy that waits until the Player-tagged object comes within reactionDistance, then
 * chases it at a constant speed, faces it with one of four directional clips, and dies after
 * enough Arrow-tagged hits. Update picks the direction and clip from the angle to the player and
 * stores them in axisH, axisV and nowAnimation. FixedUpdate applies that velocity to the
 * Rigidbody2D and calls Animator.Play only when the clip changes. OnCollisionEnter2D lowers hp; at
 * zero or below it stops the body, disables its CircleCollider2D and destroys the object half a
 * second later. Seventeen private Attack methods each fire one bullet prefab from a matching child
 * gate toward the player.
 */
using UnityEngine;

public class CanonController : MonoBehaviour
{	 
	/// <summary>
	/// Horizontal chase velocity, written by Update as speed times the cosine of the angle to the
	/// player and applied by FixedUpdate.
	/// </summary>
	private float axisH = 0.0f;    //決定した移動方向を入れる変数
	/// <summary>
	/// Vertical counterpart of axisH: speed times the sine of that angle.
	/// </summary>
	private float axisV = 0.0f;  
	//移動方向を決める変数

	public int hp = 3;

	/// <summary>
	/// Length of the chase velocity in world units per second, because Update scales a unit
	/// direction by it.
	/// </summary>
	public float speed = 0.5f;

	/// <summary>
	/// Update activates the enemy once the player is closer than this; after that, distance is no
	/// longer checked while a player exists.
	/// </summary>
	public float reactionDistance = 4f;

	// Animationの文字列を入れる変数
	public string idleAnime = "CanonIdle";
	public string upAnime = "CanonUp";
	public string downAnime = "CanonDown";
	public string rightAnime = "CanonRight";
	public string leftAnime = "CanonLeft";
	/// <summary>
	/// Played on death; FixedUpdate stops replaying clips once hp is zero or below, so this clip is
	/// not overwritten.
	/// </summary>
	public string deadAnime = "CanonDead";
	/// <summary>
	/// Set by Update from the angle to the player; it is compared with oldAnimation so that
	/// Animator.Play runs only on a change.
	/// </summary>
	private string nowAnimation = ""; //現在のアニメーション名
	/// <summary>
	/// Last clip passed to Animator.Play. It starts empty like nowAnimation, so no clip is played
	/// until Update has picked a direction.
	/// </summary>
	private string oldAnimation = ""; //古いアニメーション名

	private Rigidbody2D rbody;
	/// <summary>
	/// Stays false until the player comes within reactionDistance, and goes back to false only when
	/// no Player-tagged object is found.
	/// </summary>
	private bool isActive = false;
	/// <summary>
	/// Impulse strength for Attack1; each shootSpeedN goes with bulletNPrefab and the child named
	/// gateN in AttackN.
	/// </summary>
	public float shootSpeed1 = 5f;
	public float shootSpeed2 = 15f;
	public float shootSpeed3 = 5f;
	public float shootSpeed4 = 5f;
	public float shootSpeed5 = 15f;
	public float shootSpeed6 = 5f;
	public float shootSpeed7 = 5f;
	public float shootSpeed8 = 15f;
	public float shootSpeed9 = 5f;
	public float shootSpeed10 = 5f;
	public float shootSpeed11 = 15f;
	public float shootSpeed12 = 5f;
	public float shootSpeed13 = 5f;
	public float shootSpeed14 = 15f;
	public float shootSpeed15 = 5f;
	public float shootSpeed16 = 5f;
	public float shootSpeed17 = 15f;

	//枝番号
	public int arrangeId;

	//弾の設定
	public GameObject bullet1Prefab;
	public GameObject bullet2Prefab;
	public GameObject bullet3Prefab;
	public GameObject bullet4Prefab;
	public GameObject bullet5Prefab;
	public GameObject bullet6Prefab;
	public GameObject bullet7Prefab;
	public GameObject bullet8Prefab;
	public GameObject bullet9Prefab;
	public GameObject bullet10Prefab;
	public GameObject bullet11Prefab;
	public GameObject bullet12Prefab;
	public GameObject bullet13Prefab;
	public GameObject bullet14Prefab;
	public GameObject bullet15Prefab;
	public GameObject bullet16Prefab;
	public GameObject bullet17Prefab;
	private bool inAttack = false;
	//弾発射のSE
	public AudioClip Attacksound1;
	public AudioClip Attacksound2;
	public AudioClip Attacksound3;
	public AudioClip Attacksound4;
	public AudioClip Attacksound5;
	public AudioClip Attacksound6;
	public AudioClip Attacksound7;
	public AudioClip Attacksound8;
	public AudioClip Attacksound9;
	public AudioClip Attacksound10;
	public AudioClip Attacksound11;
	public AudioClip Attacksound12;
	public AudioClip Attacksound13;
	public AudioClip Attacksound14;
	public AudioClip Attacksound15;
	public AudioClip Attacksound16;
	public AudioClip Attacksound17;
	public AudioClip Killedsound;
	public AudioClip Damagesound;

	/// <summary>
	/// Fetched in Start from this GameObject and shared by the damage, death and attack sounds.
	/// </summary>
	private AudioSource audioSource;

	// Use this for initialization
	void Start()
	{
		// Update, FixedUpdate, the collision handler and the Attack methods use these cached
		// components, so both must be on this object.
		rbody = GetComponent<Rigidbody2D>();
		audioSource = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update()
	{
		// Looked up by tag every frame, so a player that is removed or replaced is noticed on the
		// next frame.
		GameObject player = GameObject.FindGameObjectWithTag("Player");
        if(player != null){
			if(isActive){
				//移動方向を決める
				float DirH;
				float DirV;

				// Vector from this enemy to the player; its angle picks both the clip and the
				// chase direction.
				DirH = player.transform.position.x - this.transform.position.x;
				DirV = player.transform.position.y - this.transform.position.y;
				
				// Atan2 gives an angle between -180 and 180 degrees, counterclockwise from +x; if
				// both differences are 0 it returns 0, which selects the right clip.
				float angleRadian = Mathf.Atan2(DirV, DirH);
				float angleDegree = angleRadian * Mathf.Rad2Deg;
				
				// Four 90-degree sectors: exactly 45 degrees goes right, 135 goes up, and both -45
				// and -135 go down. Anything above 135 or below -135 falls to left; for example a
				// player up and to the left at 150 degrees gives leftAnime.
				if ( angleDegree > -45f && angleDegree <= 45f) {
					nowAnimation = rightAnime;
				} else if (angleDegree > 45f && angleDegree <= 135f) {
					nowAnimation = upAnime;
				} else if (angleDegree >= -135f && angleDegree <= -45f ) {
					nowAnimation = downAnime;
				} else {
					nowAnimation = leftAnime;
				}

				// Unit direction times speed keeps the velocity length equal to speed; a player
				// straight above with speed 0.5 gives (0, 0.5), and at 45 degrees about (0.354,
				// 0.354).
				axisH = Mathf.Cos(angleRadian) * speed;
				axisV = Mathf.Sin(angleRadian) * speed;
				
			}else if(Vector2.Distance(this.transform.position, player.transform.position) < reactionDistance){
				isActive = true;
				// Returns before a direction is computed, so movement and the clip start on the
				// next Update; until then axisH and axisV stay 0.
				return;
			}
		

		}else{
			// FixedUpdate leaves velocity alone while inactive, so it is zeroed here when the
			// player disappears; the distance check can reactivate the enemy later.
			if(isActive){
			isActive = false;
			rbody.velocity = Vector2.zero;
			}
		}
	}
	/// <summary>
	/// Runs on the physics step with the latest values from Update. The hp check keeps it from
	/// overwriting the zero velocity and dead clip set on death.
	/// </summary>
	void FixedUpdate(){
		//移動方向で移動させる
		if(isActive && hp > 0)
		{
			rbody.velocity = new Vector2(axisH,axisV);

			// Playing only on a change keeps the clip from restarting at its first frame on every
			// physics step.
			if(nowAnimation != oldAnimation)
			{
				oldAnimation = nowAnimation;
				GetComponent<Animator>().Play(nowAnimation);
			}
		}
	}

	/// <summary>
	/// Only collisions with an Arrow-tagged object count; each one removes exactly one hp.
	/// </summary>
	void OnCollisionEnter2D(Collision2D collision)
	{//当たったときに動く
		//衝突した相手がArrowタグだったら
		if(collision.gameObject.tag == "Arrow")
		{	
			//敵のHPを減らす
			hp--;
			// Played on every Arrow hit, including the killing one, where it overlaps Killedsound.
			audioSource.PlayOneShot(Damagesound);
			// With the default hp of 3, the third hit gets here; the check also covers hp set to 0
			// or below in the Inspector, where the first hit kills.
			if(hp <= 0)
			{	
				audioSource.PlayOneShot(Killedsound);
				// Disabling the collider ends further collisions during the delay, so the death
				// sequence does not run again.
				GetComponent<CircleCollider2D>().enabled = false;	
				rbody.velocity = new Vector2(0,0);
				GetComponent<Animator>().Play(deadAnime);
				// The 0.5-second delay lets deadAnime and Killedsound start before the object and
				// its AudioSource are removed.
				Destroy(this.gameObject,0.5f);
			}
		}
	}

	/// <summary>
	/// Fires one bullet from gate1 straight at the player's current position; it does nothing if no
	/// player is found.
	/// </summary>
	private void  Attack1(){
		// A plain name makes Find search only direct children; gate1 sets both the spawn point and
		// the origin of the aim.
		GameObject shootGate = this.transform.Find("gate1").gameObject;
		
		GameObject player = GameObject.FindGameObjectWithTag("Player");

		if(player != null){
			//弾を発射
			//移動方向を決める
			float axisH;
			float axisV;

			// These locals hide the fields of the same names, so aiming never changes the chase
			// velocity.
			axisH = player.transform.position.x - shootGate.transform.position.x;
			axisV = player.transform.position.y - shootGate.transform.position.y;
			float angleRadian = Mathf.Atan2(axisV, axisH);
			float angleDegree = angleRadian * Mathf.Rad2Deg;

			// Rotates the bullet about z so that its local +x axis points at the player.
			Quaternion angle = Quaternion.Euler(0,0,angleDegree);
		
			GameObject bullet = Instantiate(bullet1Prefab, shootGate.transform.position, angle);
			float emitX = Mathf.Cos(angleRadian);
			float emitY = Mathf.Sin(angleRadian);
			// Unit direction times shootSpeed1; a player straight left of the gate gives 180
			// degrees and an impulse of (-5, 0) with the default speed.
			Vector3 emitVelocity = new Vector3(emitX, emitY) * shootSpeed1;

			// Impulse mode changes momentum at once, so the bullet's speed is shootSpeed divided
			// by its Rigidbody2D mass; mass 1 gives speed 5.
			bullet.GetComponent<Rigidbody2D>().AddForce(emitVelocity, ForceMode2D.Impulse);
			audioSource.PlayOneShot(Attacksound1);//SE再生
		}
			
		}

	/// <summary>
	/// Same steps as Attack1 with gate2, bullet2Prefab, shootSpeed2 and Attacksound2; the default
	/// speed 15 is three times Attack1's.
	/// </summary>
	private void  Attack2(){
		GameObject shootGate = this.transform.Find("gate2").gameObject;
		
		GameObject player = GameObject.FindGameObjectWithTag("Player");

		if(player != null){
			//弾を発射
			//移動方向を決める
			float axisH;
			float axisV;

			axisH = player.transform.position.x - shootGate.transform.position.x;
			axisV = player.transform.position.y - shootGate.transform.position.y;
			float angleRadian = Mathf.Atan2(axisV, axisH);
			float angleDegree = angleRadian * Mathf.Rad2Deg;

			Quaternion angle = Quaternion.Euler(0,0,angleDegree);
		
			GameObject bullet = Instantiate(bullet2Prefab, shootGate.transform.position, angle);
			float emitX = Mathf.Cos(angleRadian);
			float emitY = Mathf.Sin(angleRadian);
			// A player straight above the gate gives (0, 15) here with the default shootSpeed2.
			Vector3 emitVelocity = new Vector3(emitX, emitY) * shootSpeed2;

			bullet.GetComponent<Rigidbody2D>().AddForce(emitVelocity, ForceMode2D.Impulse);
			audioSource.PlayOneShot(Attacksound2);//SE再生
		}
			
		}

	/// <summary>
	/// Same steps as Attack1 with gate3, bullet3Prefab, shootSpeed3 and Attacksound3.
	/// </summary>
	private void  Attack3(){
		GameObject shootGate = this.transform.Find("gate3").gameObject;
		
		GameObject player = GameObject.FindGameObjectWithTag("Player");

		if(player != null){
			//弾を発射
			//移動方向を決める
			float axisH;
			float axisV;

			axisH = player.transform.position.x - shootGate.transform.position.x;
			axisV = player.transform.position.y - shootGate.transform.position.y;
			float angleRadian = Mathf.Atan2(axisV, axisH);
			float angleDegree = angleRadian * Mathf.Rad2Deg;

			Quaternion angle = Quaternion.Euler(0,0,angleDegree);
		
			GameObject bullet = Instantiate(bullet3Prefab, shootGate.transform.position, angle);
			float emitX = Mathf.Cos(angleRadian);
			float emitY = Mathf.Sin(angleRadian);
			Vector3 emitVelocity = new Vector3(emitX, emitY) * shootSpeed3;

			bullet.GetComponent<Rigidbody2D>().AddForce(emitVelocity, ForceMode2D.Impulse);
			audioSource.PlayOneShot(Attacksound3);//SE再生
		}
			
		}

	/// <summary>
	/// Same aiming and spawning as Attack1 with gate4, bullet4Prefab and shootSpeed4; this and the
	/// later Attack methods make no AudioSource call.
	/// </summary>
	private void  Attack4(){
		GameObject shootGate = this.transform.Find("gate4").gameObject;
		
		GameObject player = GameObject.FindGameObjectWithTag("Player");

		if(player != null){
			//弾を発射
			//移動方向を決める
			float axisH;
			float axisV;

			axisH = player.transform.position.x - shootGate.transform.position.x;
			axisV = player.transform.position.y - shootGate.transform.position.y;
			float angleRadian = Mathf.Atan2(axisV, axisH);
			float angleDegree = angleRadian * Mathf.Rad2Deg;

			Quaternion angle = Quaternion.Euler(0,0,angleDegree);
		
			GameObject bullet = Instantiate(bullet4Prefab, shootGate.transform.position, angle);
			float emitX = Mathf.Cos(angleRadian);
			float emitY = Mathf.Sin(angleRadian);
			Vector3 emitVelocity = new Vector3(emitX, emitY) * shootSpeed4;

			bullet.GetComponent<Rigidbody2D>().AddForce(emitVelocity, ForceMode2D.Impulse);
		}
			
		}

	/// <summary>
	/// Fires bullet5Prefab from gate5 with shootSpeed5, 15 by default.
	/// </summary>
	private void  Attack5(){
		GameObject shootGate = this.transform.Find("gate5").gameObject;
		
		GameObject player = GameObject.FindGameObjectWithTag("Player");

		if(player != null){
			//弾を発射
			//移動方向を決める
			float axisH;
			float axisV;

			axisH = player.transform.position.x - shootGate.transform.position.x;
			axisV = player.transform.position.y - shootGate.transform.position.y;
			float angleRadian = Mathf.Atan2(axisV, axisH);
			float angleDegree = angleRadian * Mathf.Rad2Deg;

			Quaternion angle = Quaternion.Euler(0,0,angleDegree);
		
			GameObject bullet = Instantiate(bullet5Prefab, shootGate.transform.position, angle);
			float emitX = Mathf.Cos(angleRadian);
			float emitY = Mathf.Sin(angleRadian);
			// A player straight below the gate gives -90 degrees and an impulse of (0, -15) with
			// the default speed.
			Vector3 emitVelocity = new Vector3(emitX, emitY) * shootSpeed5;

			bullet.GetComponent<Rigidbody2D>().AddForce(emitVelocity, ForceMode2D.Impulse);
		}
			
		}

	/// <summary>
	/// Fires bullet6Prefab from gate6 with shootSpeed6, 5 by default.
	/// </summary>
	private void  Attack6(){
		GameObject shootGate = this.transform.Find("gate6").gameObject;
		
		GameObject player = GameObject.FindGameObjectWithTag("Player");

		if(player != null){
			//弾を発射
			//移動方向を決める
			float axisH;
			float axisV;

			axisH = player.transform.position.x - shootGate.transform.position.x;
			axisV = player.transform.position.y - shootGate.transform.position.y;
			float angleRadian = Mathf.Atan2(axisV, axisH);
			float angleDegree = angleRadian * Mathf.Rad2Deg;

			Quaternion angle = Quaternion.Euler(0,0,angleDegree);
		
			GameObject bullet = Instantiate(bullet6Prefab, shootGate.transform.position, angle);
			float emitX = Mathf.Cos(angleRadian);
			float emitY = Mathf.Sin(angleRadian);
			Vector3 emitVelocity = new Vector3(emitX, emitY) * shootSpeed6;

			bullet.GetComponent<Rigidbody2D>().AddForce(emitVelocity, ForceMode2D.Impulse);
		}
			
		}

	/// <summary>
	/// Fires bullet7Prefab from gate7 with shootSpeed7, 5 by default.
	/// </summary>
	private void  Attack7(){
		GameObject shootGate = this.transform.Find("gate7").gameObject;
		
		GameObject player = GameObject.FindGameObjectWithTag("Player");

		if(player != null){
			//弾を発射
			//移動方向を決める
			float axisH;
			float axisV;

			axisH = player.transform.position.x - shootGate.transform.position.x;
			axisV = player.transform.position.y - shootGate.transform.position.y;
			float angleRadian = Mathf.Atan2(axisV, axisH);
			float angleDegree = angleRadian * Mathf.Rad2Deg;

			Quaternion angle = Quaternion.Euler(0,0,angleDegree);
		
			GameObject bullet = Instantiate(bullet7Prefab, shootGate.transform.position, angle);
			float emitX = Mathf.Cos(angleRadian);
			float emitY = Mathf.Sin(angleRadian);
			Vector3 emitVelocity = new Vector3(emitX, emitY) * shootSpeed7;

			bullet.GetComponent<Rigidbody2D>().AddForce(emitVelocity, ForceMode2D.Impulse);
		}
			
		}
	/// <summary>
	/// Fires bullet8Prefab from gate8 with shootSpeed8, 15 by default.
	/// </summary>
	private void  Attack8(){
		GameObject shootGate = this.transform.Find("gate8").gameObject;
		
		GameObject player = GameObject.FindGameObjectWithTag("Player");

		if(player != null){
			//弾を発射
			//移動方向を決める
			float axisH;
			float axisV;

			axisH = player.transform.position.x - shootGate.transform.position.x;
			axisV = player.transform.position.y - shootGate.transform.position.y;
			float angleRadian = Mathf.Atan2(axisV, axisH);
			float angleDegree = angleRadian * Mathf.Rad2Deg;

			Quaternion angle = Quaternion.Euler(0,0,angleDegree);
		
			GameObject bullet = Instantiate(bullet8Prefab, shootGate.transform.position, angle);
			float emitX = Mathf.Cos(angleRadian);
			float emitY = Mathf.Sin(angleRadian);
			Vector3 emitVelocity = new Vector3(emitX, emitY) * shootSpeed8;

			bullet.GetComponent<Rigidbody2D>().AddForce(emitVelocity, ForceMode2D.Impulse);
		}
			
		}
	/// <summary>
	/// Fires bullet9Prefab from gate9 with shootSpeed9, 5 by default.
	/// </summary>
	private void  Attack9(){
		GameObject shootGate = this.transform.Find("gate9").gameObject;
		
		GameObject player = GameObject.FindGameObjectWithTag("Player");

		if(player != null){
			//弾を発射
			//移動方向を決める
			float axisH;
			float axisV;

			axisH = player.transform.position.x - shootGate.transform.position.x;
			axisV = player.transform.position.y - shootGate.transform.position.y;
			float angleRadian = Mathf.Atan2(axisV, axisH);
			float angleDegree = angleRadian * Mathf.Rad2Deg;

			Quaternion angle = Quaternion.Euler(0,0,angleDegree);
		
			GameObject bullet = Instantiate(bullet9Prefab, shootGate.transform.position, angle);
			float emitX = Mathf.Cos(angleRadian);
			float emitY = Mathf.Sin(angleRadian);
			Vector3 emitVelocity = new Vector3(emitX, emitY) * shootSpeed9;

			bullet.GetComponent<Rigidbody2D>().AddForce(emitVelocity, ForceMode2D.Impulse);
		}
			
		}
	/// <summary>
	/// Fires bullet10Prefab from gate10 with shootSpeed10, 5 by default.
	/// </summary>
	private void  Attack10(){
		GameObject shootGate = this.transform.Find("gate10").gameObject;
		
		GameObject player = GameObject.FindGameObjectWithTag("Player");

		if(player != null){
			//弾を発射
			//移動方向を決める
			float axisH;
			float axisV;

			axisH = player.transform.position.x - shootGate.transform.position.x;
			axisV = player.transform.position.y - shootGate.transform.position.y;
			float angleRadian = Mathf.Atan2(axisV, axisH);
			float angleDegree = angleRadian * Mathf.Rad2Deg;

			Quaternion angle = Quaternion.Euler(0,0,angleDegree);
		
			GameObject bullet = Instantiate(bullet10Prefab, shootGate.transform.position, angle);
			float emitX = Mathf.Cos(angleRadian);
			float emitY = Mathf.Sin(angleRadian);
			Vector3 emitVelocity = new Vector3(emitX, emitY) * shootSpeed10;

			bullet.GetComponent<Rigidbody2D>().AddForce(emitVelocity, ForceMode2D.Impulse);
		}
			
		}
	/// <summary>
	/// Fires bullet11Prefab from gate11 with shootSpeed11, 15 by default.
	/// </summary>
	private void  Attack11(){
		GameObject shootGate = this.transform.Find("gate11").gameObject;
		
		GameObject player = GameObject.FindGameObjectWithTag("Player");

		if(player != null){
			//弾を発射
			//移動方向を決める
			float axisH;
			float axisV;

			axisH = player.transform.position.x - shootGate.transform.position.x;
			axisV = player.transform.position.y - shootGate.transform.position.y;
			float angleRadian = Mathf.Atan2(axisV, axisH);
			float angleDegree = angleRadian * Mathf.Rad2Deg;

			Quaternion angle = Quaternion.Euler(0,0,angleDegree);
		
			GameObject bullet = Instantiate(bullet11Prefab, shootGate.transform.position, angle);
			float emitX = Mathf.Cos(angleRadian);
			float emitY = Mathf.Sin(angleRadian);
			Vector3 emitVelocity = new Vector3(emitX, emitY) * shootSpeed11;

			bullet.GetComponent<Rigidbody2D>().AddForce(emitVelocity, ForceMode2D.Impulse);
		}
			
		}
	/// <summary>
	/// Fires bullet12Prefab from gate12 with shootSpeed12, 5 by default.
	/// </summary>
	private void  Attack12(){
		GameObject shootGate = this.transform.Find("gate12").gameObject;
		
		GameObject player = GameObject.FindGameObjectWithTag("Player");

		if(player != null){
			//弾を発射
			//移動方向を決める
			float axisH;
			float axisV;

			axisH = player.transform.position.x - shootGate.transform.position.x;
			axisV = player.transform.position.y - shootGate.transform.position.y;
			float angleRadian = Mathf.Atan2(axisV, axisH);
			float angleDegree = angleRadian * Mathf.Rad2Deg;

			Quaternion angle = Quaternion.Euler(0,0,angleDegree);
		
			GameObject bullet = Instantiate(bullet12Prefab, shootGate.transform.position, angle);
			float emitX = Mathf.Cos(angleRadian);
			float emitY = Mathf.Sin(angleRadian);
			Vector3 emitVelocity = new Vector3(emitX, emitY) * shootSpeed12;

			bullet.GetComponent<Rigidbody2D>().AddForce(emitVelocity, ForceMode2D.Impulse);
		}
			
		}
	/// <summary>
	/// Fires bullet13Prefab from gate13 with shootSpeed13, 5 by default.
	/// </summary>
	private void  Attack13(){
		GameObject shootGate = this.transform.Find("gate13").gameObject;
		
		GameObject player = GameObject.FindGameObjectWithTag("Player");

		if(player != null){
			//弾を発射
			//移動方向を決める
			float axisH;
			float axisV;

			axisH = player.transform.position.x - shootGate.transform.position.x;
			axisV = player.transform.position.y - shootGate.transform.position.y;
			float angleRadian = Mathf.Atan2(axisV, axisH);
			float angleDegree = angleRadian * Mathf.Rad2Deg;

			Quaternion angle = Quaternion.Euler(0,0,angleDegree);
		
			GameObject bullet = Instantiate(bullet13Prefab, shootGate.transform.position, angle);
			float emitX = Mathf.Cos(angleRadian);
			float emitY = Mathf.Sin(angleRadian);
			Vector3 emitVelocity = new Vector3(emitX, emitY) * shootSpeed13;

			bullet.GetComponent<Rigidbody2D>().AddForce(emitVelocity, ForceMode2D.Impulse);
		}
			
		}
	/// <summary>
	/// Fires bullet14Prefab from gate14 with shootSpeed14, 15 by default.
	/// </summary>
	private void  Attack14(){
		GameObject shootGate = this.transform.Find("gate14").gameObject;
		
		GameObject player = GameObject.FindGameObjectWithTag("Player");

		if(player != null){
			//弾を発射
			//移動方向を決める
			float axisH;
			float axisV;

			axisH = player.transform.position.x - shootGate.transform.position.x;
			axisV = player.transform.position.y - shootGate.transform.position.y;
			float angleRadian = Mathf.Atan2(axisV, axisH);
			float angleDegree = angleRadian * Mathf.Rad2Deg;

			Quaternion angle = Quaternion.Euler(0,0,angleDegree);
		
			GameObject bullet = Instantiate(bullet14Prefab, shootGate.transform.position, angle);
			float emitX = Mathf.Cos(angleRadian);
			float emitY = Mathf.Sin(angleRadian);
			Vector3 emitVelocity = new Vector3(emitX, emitY) * shootSpeed14;

			bullet.GetComponent<Rigidbody2D>().AddForce(emitVelocity, ForceMode2D.Impulse);
		}
			
		}
	/// <summary>
	/// Fires bullet15Prefab from gate15 with shootSpeed15, 5 by default.
	/// </summary>
	private void  Attack15(){
		GameObject shootGate = this.transform.Find("gate15").gameObject;
		
		GameObject player = GameObject.FindGameObjectWithTag("Player");

		if(player != null){
			//弾を発射
			//移動方向を決める
			float axisH;
			float axisV;

			axisH = player.transform.position.x - shootGate.transform.position.x;
			axisV = player.transform.position.y - shootGate.transform.position.y;
			float angleRadian = Mathf.Atan2(axisV, axisH);
			float angleDegree = angleRadian * Mathf.Rad2Deg;

			Quaternion angle = Quaternion.Euler(0,0,angleDegree);
		
			GameObject bullet = Instantiate(bullet15Prefab, shootGate.transform.position, angle);
			float emitX = Mathf.Cos(angleRadian);
			float emitY = Mathf.Sin(angleRadian);
			Vector3 emitVelocity = new Vector3(emitX, emitY) * shootSpeed15;

			bullet.GetComponent<Rigidbody2D>().AddForce(emitVelocity, ForceMode2D.Impulse);
		}
			
		}
	/// <summary>
	/// Fires bullet16Prefab from gate16 with shootSpeed16, 5 by default.
	/// </summary>
	private void  Attack16(){
		GameObject shootGate = this.transform.Find("gate16").gameObject;
		
		GameObject player = GameObject.FindGameObjectWithTag("Player");

		if(player != null){
			//弾を発射
			//移動方向を決める
			float axisH;
			float axisV;

			axisH = player.transform.position.x - shootGate.transform.position.x;
			axisV = player.transform.position.y - shootGate.transform.position.y;
			float angleRadian = Mathf.Atan2(axisV, axisH);
			float angleDegree = angleRadian * Mathf.Rad2Deg;

			Quaternion angle = Quaternion.Euler(0,0,angleDegree);
		
			GameObject bullet = Instantiate(bullet16Prefab, shootGate.transform.position, angle);
			float emitX = Mathf.Cos(angleRadian);
			float emitY = Mathf.Sin(angleRadian);
			Vector3 emitVelocity = new Vector3(emitX, emitY) * shootSpeed16;

			bullet.GetComponent<Rigidbody2D>().AddForce(emitVelocity, ForceMode2D.Impulse);
		}
			
		}
	/// <summary>
	/// Fires bullet17Prefab from gate17 with shootSpeed17, 15 by default.
	/// </summary>
	private void  Attack17(){
		GameObject shootGate = this.transform.Find("gate17").gameObject;
		
		GameObject player = GameObject.FindGameObjectWithTag("Player");

		if(player != null){
			//弾を発射
			//移動方向を決める
			float axisH;
			float axisV;

			axisH = player.transform.position.x - shootGate.transform.position.x;
			axisV = player.transform.position.y - shootGate.transform.position.y;
			float angleRadian = Mathf.Atan2(axisV, axisH);
			float angleDegree = angleRadian * Mathf.Rad2Deg;

			Quaternion angle = Quaternion.Euler(0,0,angleDegree);
		
			// Each call spawns a new instance; this method does not keep or remove earlier
			// bullets.
			GameObject bullet = Instantiate(bullet17Prefab, shootGate.transform.position, angle);
			float emitX = Mathf.Cos(angleRadian);
			float emitY = Mathf.Sin(angleRadian);
			Vector3 emitVelocity = new Vector3(emitX, emitY) * shootSpeed17;

			bullet.GetComponent<Rigidbody2D>().AddForce(emitVelocity, ForceMode2D.Impulse);
		}
			
		}														
}

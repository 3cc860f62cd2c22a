/*
 * Controls a stationary enemy that switches its Animator between attack and idle states as the
 * object tagged Player moves in and out of reactionDistance. It loses one hit point per collision
 * with an object tagged Arrow, and when hp reaches zero it plays a death animation and removes
 * itself after one second. Attack1 through Attack17 each spawn the matching bulletNPrefab at the
 * child named gateN, aim it at the Player's current position, push it with an impulse of
 * shootSpeedN and play AttacksoundN. Update and the collision handler share hp, and Update makes
 * no Animator calls once hp is zero or below, so the death animation is not replaced. Start caches
 * the AudioSource that every sound call depends on.
 */
using UnityEngine;

public class StoneManController : MonoBehaviour {
	/// <summary>
	/// Starting hit points; each Arrow collision removes exactly one, so the default 10 takes ten
	/// hits, and Update treats any value of zero or below as dead.
	/// </summary>
	public int hp = 10;
	/// <summary>
	/// Trigger radius in world units, measured in the x-y plane only; a distance exactly equal to
	/// it already counts as in range.
	/// </summary>
	public float reactionDistance =7f;
	/// <summary>
	/// Prefab spawned by Attack1; each bulletNPrefab must carry a Rigidbody2D, since the matching
	/// AttackN adds force to it straight after Instantiate.
	/// </summary>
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
	/// <summary>
	/// Impulse strength for Attack1; the stone's gain in speed is this value divided by its
	/// Rigidbody2D mass, so 5 with mass 1 gives 5 units per second and with mass 2 gives 2.5.
	/// </summary>
	public float shootSpeed1 =5f;
	public float shootSpeed2 =5f;
	public float shootSpeed3 =5f;
	public float shootSpeed4 =5f;
	public float shootSpeed5 =5f;
	public float shootSpeed6 =5f;
	public float shootSpeed7 =5f;
	public float shootSpeed8 =5f;
	public float shootSpeed9 =5f;
	public float shootSpeed10 =5f;
	public float shootSpeed11 =5f;
	public float shootSpeed12 =5f;
	public float shootSpeed13 =5f;
	public float shootSpeed14 =5f;
	public float shootSpeed15 =5f;
	public float shootSpeed16 =5f;
	public float shootSpeed17 =5f;

	/// <summary>
	/// Latch recording which animation Update last started, so Play is issued once per crossing of
	/// reactionDistance rather than on every frame.
	/// </summary>
	private bool inAttack=false;

	/// <summary>
	/// Clip played when Attack1 fires; the index N of each clip lines up with bulletNPrefab,
	/// shootSpeedN and the child gateN.
	/// </summary>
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
	/// <summary>
	/// Killedsound plays on the hit that drops hp to zero or below, layered over Damagesound, which
	/// plays on every Arrow hit including that last one.
	/// </summary>
	public AudioClip Killedsound;
	public AudioClip Damagesound;

    /// <summary>
    /// Set in Start and shared by the collision handler and all attack methods; if the GameObject
    /// has no AudioSource this stays null and the first PlayOneShot call throws.
    /// </summary>
    private AudioSource audioSource;

	void Start () 
	{
		// GetComponent returns only the first AudioSource on this GameObject, so every clip in
		// this class plays through that one source.
		audioSource = GetComponent<AudioSource>();
	}
	
	/// <summary>
	/// Runs every frame and drives only the animation state; it never spawns projectiles itself.
	/// </summary>
	void Update () 
	{
		// Skipping everything at zero or below keeps the StoneManDead state from being replaced by
		// attack or idle during the second before destruction.
		if(hp > 0)
		{
			// The Player is looked up by tag each frame instead of being cached, so a Player that
			// is destroyed or created later is dropped or picked up on the next frame.
			GameObject player = GameObject.FindGameObjectWithTag("Player");
			// playerがnullなら動かない
			if(player != null)
			{
				// playerのTransformの取得
				Vector3 playerPos = player.transform.position;

				// 座標同士の距離の取得
				float distance =Vector2.Distance(transform.position,playerPos);

				// 距離がreactionDistance以下になったらアニメーション
				if(distance <=reactionDistance  && inAttack==false)
				{
					// Example with reactionDistance 7: at a distance of 7.0 this branch runs once
					// and sets the latch, and later frames at 6 or 7 do nothing further because
					// inAttack is already true.
					inAttack=true;
					// The state name is matched as a string, so it must equal a state in this
					// object's Animator controller, as must StoneManIdle and StoneManDead.
					GetComponent<Animator>().Play("StoneManAttack");
				}
				// 距離がreactionDistance以上になったらリセット
				else if(distance >reactionDistance && inAttack==true)
				{
					// At 7.01 with the latch set the enemy drops back to idle; there is a single
					// threshold with no gap, so small moves back and forth across exactly
					// reactionDistance toggle the state at each crossing.
					inAttack=false;
					GetComponent<Animator>().Play("StoneManIdle");
					// Logged only on this distance transition, not when the Player disappears.
					Debug.Log("攻撃止め！");
				}
			}
			else
			{
				// Unlike the distance branches this one is not latched, so while no Player exists
				// the idle state is requested again on every frame.
				inAttack=false;
				GetComponent<Animator>().Play("StoneManIdle");
			}
		}
	}

	// アクションイベント
	void OnCollisionEnter2D (Collision2D collision) 
	{
		// Only the other object's tag is checked, so anything tagged Arrow deals damage regardless
		// of its speed or direction, once per contact that begins.
		if(collision.gameObject.tag =="Arrow")
		{
			// hp has no lower bound here; turning off the CircleCollider2D on the killing hit is
			// what stops further contacts through that collider from lowering it.
			hp -=1;
			// Damagesound is played before the hp check, so the killing hit plays both this clip
			// and Killedsound.
			audioSource.PlayOneShot(Damagesound);
			if(hp <=0)
			{
				// On the killing hit the collider is switched off, the death animation starts, and
				// Destroy removes the GameObject one second later, taking this AudioSource with
				// it, so any clip longer than that second is cut off.
				audioSource.PlayOneShot(Killedsound);
				// 当たらないようにする
				GetComponent<CircleCollider2D>().enabled =false;

				// アニメーション
				GetComponent<Animator>().Play("StoneManDead");
				
				// Destroyを予約
				Destroy(gameObject,1);
			}
		}
	}

	// Rock1生成処理
	void Attack1()
	{
		// gameObjectのTransformの取得
		Transform trans = transform.Find("gate1").transform;
		// transform.Find returns null when gate1 is missing, so reading .transform on the result
		// throws before any stone is made; the gate child must exist even when no Player is
		// present.
		GameObject gate = trans.gameObject;
		// playerのゲームオブジェクトを取得
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		// playerがnullでなければ生成
		if(player != null)
		{
			// playerの座標
			Vector3 playerPos = player.transform.position;
			// 角度
			float difX = playerPos.x  - gate.transform.position.x;
			// The aim vector runs from the gate, not from this object's centre, so each gate fires
			// along its own line toward the Player.
			float difY = playerPos.y  - gate.transform.position.y;
			// Atan2 takes y first and returns radians from -π to π, covering every quadrant; with
			// the gate at (0,0) and the Player at (3,3) it gives about 0.785.
			float radian = Mathf.Atan2(difY,difX);
			// 0.785 radians becomes 45 degrees; a Player straight to the left, at (-4,0), gives π
			// and 180 degrees.
			float angle = radian *  Mathf.Rad2Deg;
			// 石の生成
			Quaternion rotation = Quaternion.Euler(0f, 0f, angle);
			// The rotation only turns the clone about z so its local x axis points at the Player;
			// the flight path comes from the force below, not from this rotation.
			GameObject clone = Instantiate(bullet1Prefab, gate.transform.position, rotation);
			// 速度
			float vx = Mathf.Cos(radian);
			// Cos and sin of the same angle rebuild a unit vector in the aim direction, so launch
			// strength depends only on shootSpeed1 and not on how far away the Player is.
			float vy = Mathf.Sin(radian);
			// For the 45 degree example, (0.707, 0.707) times the default 5 gives an impulse of
			// about (3.54, 3.54), with z left at zero.
			Vector3 vector = new Vector3(vx,vy) * shootSpeed1;
			// AddForceで飛んで行かせる
			clone.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse );
			// The sound plays only when a stone was spawned, since a missing Player skips the
			// whole block.
			audioSource.PlayOneShot(Attacksound1);
		}
	}

	// Rock2生成処理
		void Attack2()
	{
		// gameObjectのTransformの取得
		Transform trans = transform.Find("gate2").transform;
		// Attack2 through Attack17 repeat Attack1 step for step and differ only in the index N
		// used for the gate name, prefab, speed and clip, so a change to the firing logic must be
		// made in each of them.
		GameObject gate = trans.gameObject;
		// playerのゲームオブジェクトを取得
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		// playerがnullでなければ生成
		if(player != null)
		{
			// playerの座標
			Vector3 playerPos = player.transform.position;
			// 角度
			float difX = playerPos.x  - gate.transform.position.x;
			// Only x and y differences are used, so any depth difference between gate2 and the
			// Player has no effect on the aim.
			float difY = playerPos.y  - gate.transform.position.y;
			float radian = Mathf.Atan2(difY,difX);
			float angle = radian *  Mathf.Rad2Deg;
			// 石の生成
			Quaternion rotation = Quaternion.Euler(0f, 0f, angle);
			// Each call makes a new independent clone; nothing here keeps a reference to it or
			// limits how many exist.
			GameObject clone = Instantiate(bullet2Prefab, gate.transform.position, rotation);
			// 速度
			float vx = Mathf.Cos(radian);
			float vy = Mathf.Sin(radian);
			Vector3 vector = new Vector3(vx,vy) * shootSpeed2;
			// AddForceで飛んで行かせる
			clone.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse );
			audioSource.PlayOneShot(Attacksound2);
		}
	}

	// Rock3生成処理
		void Attack3()
	{
		// gameObjectのTransformの取得
		Transform trans = transform.Find("gate3").transform;
		GameObject gate = trans.gameObject;
		// playerのゲームオブジェクトを取得
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		// playerがnullでなければ生成
		if(player != null)
		{
			// playerの座標
			Vector3 playerPos = player.transform.position;
			// 角度
			float difX = playerPos.x  - gate.transform.position.x;
			float difY = playerPos.y  - gate.transform.position.y;
			// With the Player directly below the gate, for example at (0,-2), Atan2 returns -π/2
			// and the stone leaves straight down at -90 degrees.
			float radian = Mathf.Atan2(difY,difX);
			float angle = radian *  Mathf.Rad2Deg;
			// 石の生成
			Quaternion rotation = Quaternion.Euler(0f, 0f, angle);
			GameObject clone = Instantiate(bullet3Prefab, gate.transform.position, rotation);
			// 速度
			float vx = Mathf.Cos(radian);
			float vy = Mathf.Sin(radian);
			Vector3 vector = new Vector3(vx,vy) * shootSpeed3;
			// AddForceで飛んで行かせる
			clone.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse );
			audioSource.PlayOneShot(Attacksound3);
		}
	}

	// Rock4生成処理
		void Attack4()
	{
		// gameObjectのTransformの取得
		Transform trans = transform.Find("gate4").transform;
		GameObject gate = trans.gameObject;
		// playerのゲームオブジェクトを取得
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		// playerがnullでなければ生成
		if(player != null)
		{
			// playerの座標
			Vector3 playerPos = player.transform.position;
			// 角度
			float difX = playerPos.x  - gate.transform.position.x;
			float difY = playerPos.y  - gate.transform.position.y;
			float radian = Mathf.Atan2(difY,difX);
			float angle = radian *  Mathf.Rad2Deg;
			// 石の生成
			Quaternion rotation = Quaternion.Euler(0f, 0f, angle);
			// The spawn point is the gate's world position at the moment of the call, so a gate
			// moved along with its parent fires from wherever it currently is.
			GameObject clone = Instantiate(bullet4Prefab, gate.transform.position, rotation);
			// 速度
			float vx = Mathf.Cos(radian);
			float vy = Mathf.Sin(radian);
			Vector3 vector = new Vector3(vx,vy) * shootSpeed4;
			// AddForceで飛んで行かせる
			clone.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse );
			audioSource.PlayOneShot(Attacksound4);
		}
	}

	// Rock5生成処理
		void Attack5()
	{
		// gameObjectのTransformの取得
		Transform trans = transform.Find("gate5").transform;
		GameObject gate = trans.gameObject;
		// playerのゲームオブジェクトを取得
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		// playerがnullでなければ生成
		if(player != null)
		{
			// playerの座標
			Vector3 playerPos = player.transform.position;
			// 角度
			float difX = playerPos.x  - gate.transform.position.x;
			float difY = playerPos.y  - gate.transform.position.y;
			float radian = Mathf.Atan2(difY,difX);
			float angle = radian *  Mathf.Rad2Deg;
			// 石の生成
			Quaternion rotation = Quaternion.Euler(0f, 0f, angle);
			// If bullet5Prefab is left unassigned, Instantiate throws and neither the stone nor
			// the sound follows.
			GameObject clone = Instantiate(bullet5Prefab, gate.transform.position, rotation);
			// 速度
			float vx = Mathf.Cos(radian);
			float vy = Mathf.Sin(radian);
			Vector3 vector = new Vector3(vx,vy) * shootSpeed5;
			// AddForceで飛んで行かせる
			clone.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse );
			audioSource.PlayOneShot(Attacksound5);
		}
	}

	// Rock6生成処理
		void Attack6()
	{
		// gameObjectのTransformの取得
		Transform trans = transform.Find("gate6").transform;
		GameObject gate = trans.gameObject;
		// playerのゲームオブジェクトを取得
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		// playerがnullでなければ生成
		if(player != null)
		{
			// playerの座標
			Vector3 playerPos = player.transform.position;
			// 角度
			float difX = playerPos.x  - gate.transform.position.x;
			float difY = playerPos.y  - gate.transform.position.y;
			float radian = Mathf.Atan2(difY,difX);
			float angle = radian *  Mathf.Rad2Deg;
			// 石の生成
			Quaternion rotation = Quaternion.Euler(0f, 0f, angle);
			GameObject clone = Instantiate(bullet6Prefab, gate.transform.position, rotation);
			// 速度
			float vx = Mathf.Cos(radian);
			float vy = Mathf.Sin(radian);
			// Setting shootSpeed6 to zero still spawns the stone at gate6 but gives it no push,
			// and a negative value sends it directly away from the Player.
			Vector3 vector = new Vector3(vx,vy) * shootSpeed6;
			// AddForceで飛んで行かせる
			clone.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse );
			audioSource.PlayOneShot(Attacksound6);
		}
	}

	// Rock7生成処理
		void Attack7()
	{
		// gameObjectのTransformの取得
		Transform trans = transform.Find("gate7").transform;
		GameObject gate = trans.gameObject;
		// playerのゲームオブジェクトを取得
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		// playerがnullでなければ生成
		if(player != null)
		{
			// playerの座標
			Vector3 playerPos = player.transform.position;
			// 角度
			float difX = playerPos.x  - gate.transform.position.x;
			float difY = playerPos.y  - gate.transform.position.y;
			float radian = Mathf.Atan2(difY,difX);
			float angle = radian *  Mathf.Rad2Deg;
			// 石の生成
			Quaternion rotation = Quaternion.Euler(0f, 0f, angle);
			// The Player's position is read once before this spawn, so the stone does not follow
			// the Player after launch.
			GameObject clone = Instantiate(bullet7Prefab, gate.transform.position, rotation);
			// 速度
			float vx = Mathf.Cos(radian);
			float vy = Mathf.Sin(radian);
			Vector3 vector = new Vector3(vx,vy) * shootSpeed7;
			// AddForceで飛んで行かせる
			clone.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse );
			audioSource.PlayOneShot(Attacksound7);
		}
	}

	/// <summary>
	/// The same routine for gate8, bullet8Prefab, shootSpeed8 and Attacksound8.
	/// </summary>
	void Attack8()
	{
		// gameObjectのTransformの取得
		Transform trans = transform.Find("gate8").transform;
		GameObject gate = trans.gameObject;
		// playerのゲームオブジェクトを取得
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		// playerがnullでなければ生成
		if(player != null)
		{
			// playerの座標
			Vector3 playerPos = player.transform.position;
			// 角度
			float difX = playerPos.x  - gate.transform.position.x;
			float difY = playerPos.y  - gate.transform.position.y;
			float radian = Mathf.Atan2(difY,difX);
			float angle = radian *  Mathf.Rad2Deg;
			// 石の生成
			Quaternion rotation = Quaternion.Euler(0f, 0f, angle);
			GameObject clone = Instantiate(bullet8Prefab, gate.transform.position, rotation);
			// 速度
			float vx = Mathf.Cos(radian);
			float vy = Mathf.Sin(radian);
			Vector3 vector = new Vector3(vx,vy) * shootSpeed8;
			// AddForceで飛んで行かせる
			clone.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse );
			audioSource.PlayOneShot(Attacksound8);
		}
	}

	// Rock9生成処理
		void Attack9()
	{
		// gameObjectのTransformの取得
		Transform trans = transform.Find("gate9").transform;
		GameObject gate = trans.gameObject;
		// playerのゲームオブジェクトを取得
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		// playerがnullでなければ生成
		if(player != null)
		{
			// playerの座標
			Vector3 playerPos = player.transform.position;
			// 角度
			float difX = playerPos.x  - gate.transform.position.x;
			float difY = playerPos.y  - gate.transform.position.y;
			// When the Player sits exactly on gate9, both differences are zero and Atan2 returns
			// 0, so the stone is fired along positive x.
			float radian = Mathf.Atan2(difY,difX);
			float angle = radian *  Mathf.Rad2Deg;
			// 石の生成
			Quaternion rotation = Quaternion.Euler(0f, 0f, angle);
			GameObject clone = Instantiate(bullet9Prefab, gate.transform.position, rotation);
			// 速度
			float vx = Mathf.Cos(radian);
			float vy = Mathf.Sin(radian);
			Vector3 vector = new Vector3(vx,vy) * shootSpeed9;
			// AddForceで飛んで行かせる
			clone.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse );
			audioSource.PlayOneShot(Attacksound9);
		}
	}

	// Rock10生成処理
		void Attack10()
	{
		// gameObjectのTransformの取得
		Transform trans = transform.Find("gate10").transform;
		GameObject gate = trans.gameObject;
		// playerのゲームオブジェクトを取得
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		// playerがnullでなければ生成
		if(player != null)
		{
			// playerの座標
			Vector3 playerPos = player.transform.position;
			// 角度
			float difX = playerPos.x  - gate.transform.position.x;
			float difY = playerPos.y  - gate.transform.position.y;
			float radian = Mathf.Atan2(difY,difX);
			float angle = radian *  Mathf.Rad2Deg;
			// 石の生成
			Quaternion rotation = Quaternion.Euler(0f, 0f, angle);
			GameObject clone = Instantiate(bullet10Prefab, gate.transform.position, rotation);
			// 速度
			float vx = Mathf.Cos(radian);
			float vy = Mathf.Sin(radian);
			// ForceMode2D.Impulse applies the whole vector at once, so the launch does not depend
			// on frame time.
			Vector3 vector = new Vector3(vx,vy) * shootSpeed10;
			// AddForceで飛んで行かせる
			clone.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse );
			audioSource.PlayOneShot(Attacksound10);
		}
	}

	// Rock11生成処理
		void Attack11()
	{
		// gameObjectのTransformの取得
		Transform trans = transform.Find("gate11").transform;
		GameObject gate = trans.gameObject;
		// playerのゲームオブジェクトを取得
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		// playerがnullでなければ生成
		if(player != null)
		{
			// playerの座標
			Vector3 playerPos = player.transform.position;
			// 角度
			float difX = playerPos.x  - gate.transform.position.x;
			float difY = playerPos.y  - gate.transform.position.y;
			float radian = Mathf.Atan2(difY,difX);
			float angle = radian *  Mathf.Rad2Deg;
			// 石の生成
			Quaternion rotation = Quaternion.Euler(0f, 0f, angle);
			// hp is not checked here, so a call during the second before destruction still fires a
			// stone.
			GameObject clone = Instantiate(bullet11Prefab, gate.transform.position, rotation);
			// 速度
			float vx = Mathf.Cos(radian);
			float vy = Mathf.Sin(radian);
			Vector3 vector = new Vector3(vx,vy) * shootSpeed11;
			// AddForceで飛んで行かせる
			clone.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse );
			audioSource.PlayOneShot(Attacksound11);
		}
	}

	// Rock12生成処理
		void Attack12()
	{
		// gameObjectのTransformの取得
		Transform trans = transform.Find("gate12").transform;
		GameObject gate = trans.gameObject;
		// playerのゲームオブジェクトを取得
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		// playerがnullでなければ生成
		if(player != null)
		{
			// playerの座標
			Vector3 playerPos = player.transform.position;
			// 角度
			float difX = playerPos.x  - gate.transform.position.x;
			float difY = playerPos.y  - gate.transform.position.y;
			float radian = Mathf.Atan2(difY,difX);
			// A Player up and to the left, with difX -3 and difY 4, gives about 2.214 radians,
			// roughly 126.9 degrees, and a unit direction of (-0.6, 0.8).
			float angle = radian *  Mathf.Rad2Deg;
			// 石の生成
			Quaternion rotation = Quaternion.Euler(0f, 0f, angle);
			GameObject clone = Instantiate(bullet12Prefab, gate.transform.position, rotation);
			// 速度
			float vx = Mathf.Cos(radian);
			float vy = Mathf.Sin(radian);
			Vector3 vector = new Vector3(vx,vy) * shootSpeed12;
			// AddForceで飛んで行かせる
			clone.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse );
			audioSource.PlayOneShot(Attacksound12);
		}
	}

	// Rock13生成処理
		void Attack13()
	{
		// gameObjectのTransformの取得
		Transform trans = transform.Find("gate13").transform;
		GameObject gate = trans.gameObject;
		// playerのゲームオブジェクトを取得
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		// playerがnullでなければ生成
		if(player != null)
		{
			// playerの座標
			Vector3 playerPos = player.transform.position;
			// 角度
			float difX = playerPos.x  - gate.transform.position.x;
			float difY = playerPos.y  - gate.transform.position.y;
			float radian = Mathf.Atan2(difY,difX);
			float angle = radian *  Mathf.Rad2Deg;
			// 石の生成
			Quaternion rotation = Quaternion.Euler(0f, 0f, angle);
			GameObject clone = Instantiate(bullet13Prefab, gate.transform.position, rotation);
			// 速度
			float vx = Mathf.Cos(radian);
			float vy = Mathf.Sin(radian);
			// With the default 5, that (-0.6, 0.8) direction becomes an impulse of (-3, 4), whose
			// length is still 5.
			Vector3 vector = new Vector3(vx,vy) * shootSpeed13;
			// AddForceで飛んで行かせる
			clone.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse );
			audioSource.PlayOneShot(Attacksound13);
		}
	}

	// Rock14生成処理
		void Attack14()
	{
		// gameObjectのTransformの取得
		Transform trans = transform.Find("gate14").transform;
		// A plain name without slashes makes Find search only direct children, so gate14 must sit
		// immediately under this object.
		GameObject gate = trans.gameObject;
		// playerのゲームオブジェクトを取得
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		// playerがnullでなければ生成
		if(player != null)
		{
			// playerの座標
			Vector3 playerPos = player.transform.position;
			// 角度
			float difX = playerPos.x  - gate.transform.position.x;
			float difY = playerPos.y  - gate.transform.position.y;
			float radian = Mathf.Atan2(difY,difX);
			float angle = radian *  Mathf.Rad2Deg;
			// 石の生成
			Quaternion rotation = Quaternion.Euler(0f, 0f, angle);
			GameObject clone = Instantiate(bullet14Prefab, gate.transform.position, rotation);
			// 速度
			float vx = Mathf.Cos(radian);
			float vy = Mathf.Sin(radian);
			Vector3 vector = new Vector3(vx,vy) * shootSpeed14;
			// AddForceで飛んで行かせる
			clone.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse );
			audioSource.PlayOneShot(Attacksound14);
		}
	}

	// Rock15生成処理
		void Attack15()
	{
		// gameObjectのTransformの取得
		Transform trans = transform.Find("gate15").transform;
		GameObject gate = trans.gameObject;
		// playerのゲームオブジェクトを取得
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		// playerがnullでなければ生成
		if(player != null)
		{
			// playerの座標
			Vector3 playerPos = player.transform.position;
			// 角度
			float difX = playerPos.x  - gate.transform.position.x;
			float difY = playerPos.y  - gate.transform.position.y;
			float radian = Mathf.Atan2(difY,difX);
			float angle = radian *  Mathf.Rad2Deg;
			// 石の生成
			Quaternion rotation = Quaternion.Euler(0f, 0f, angle);
			GameObject clone = Instantiate(bullet15Prefab, gate.transform.position, rotation);
			// 速度
			float vx = Mathf.Cos(radian);
			float vy = Mathf.Sin(radian);
			Vector3 vector = new Vector3(vx,vy) * shootSpeed15;
			// AddForceで飛んで行かせる
			clone.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse );
			// PlayOneShot layers clips on the one AudioSource, so attacks fired close together
			// play their sounds over each other instead of cutting the earlier one off.
			audioSource.PlayOneShot(Attacksound15);
		}
	}

	// Rock16生成処理
		void Attack16()
	{
		// gameObjectのTransformの取得
		Transform trans = transform.Find("gate16").transform;
		GameObject gate = trans.gameObject;
		// playerのゲームオブジェクトを取得
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		// playerがnullでなければ生成
		if(player != null)
		{
			// playerの座標
			Vector3 playerPos = player.transform.position;
			// 角度
			float difX = playerPos.x  - gate.transform.position.x;
			float difY = playerPos.y  - gate.transform.position.y;
			float radian = Mathf.Atan2(difY,difX);
			float angle = radian *  Mathf.Rad2Deg;
			// 石の生成
			Quaternion rotation = Quaternion.Euler(0f, 0f, angle);
			GameObject clone = Instantiate(bullet16Prefab, gate.transform.position, rotation);
			// 速度
			float vx = Mathf.Cos(radian);
			float vy = Mathf.Sin(radian);
			// All seventeen speeds default to 5, so the stones leave at the same strength unless
			// the serialized values are changed.
			Vector3 vector = new Vector3(vx,vy) * shootSpeed16;
			// AddForceで飛んで行かせる
			clone.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse );
			audioSource.PlayOneShot(Attacksound16);
		}
	}

	// Rock17生成処理
		void Attack17()
	{
		// gameObjectのTransformの取得
		Transform trans = transform.Find("gate17").transform;
		GameObject gate = trans.gameObject;
		// playerのゲームオブジェクトを取得
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		// playerがnullでなければ生成
		if(player != null)
		{
			// playerの座標
			Vector3 playerPos = player.transform.position;
			// 角度
			float difX = playerPos.x  - gate.transform.position.x;
			float difY = playerPos.y  - gate.transform.position.y;
			float radian = Mathf.Atan2(difY,difX);
			float angle = radian *  Mathf.Rad2Deg;
			// 石の生成
			Quaternion rotation = Quaternion.Euler(0f, 0f, angle);
			GameObject clone = Instantiate(bullet17Prefab, gate.transform.position, rotation);
			// 速度
			float vx = Mathf.Cos(radian);
			float vy = Mathf.Sin(radian);
			Vector3 vector = new Vector3(vx,vy) * shootSpeed17;
			// AddForceで飛んで行かせる
			clone.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse );
			// As in every attack method, the clip plays only after the force is applied, so a
			// clone without a Rigidbody2D throws on the line above and this sound never plays.
			audioSource.PlayOneShot(Attacksound17);
		}
	}
}

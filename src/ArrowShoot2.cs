/*
 * Spawns a bow that follows the player's aim, and on each frame Z is held tries to fire a
 * four-arrow burst through Attack, then blocks further bursts until StopAttack runs shootDelay
 * seconds later. Aiming and firing both read angleZ from the Player2Controller on the same object,
 * so that component must be present.
 */
using UnityEngine;

public class ArrowShoot2 : MonoBehaviour
{
    public GameObject bowPrefab;               // 弓のプレハブ
    public GameObject arrowPrefab;             // 弓矢のプレハブ
    public float shootSpeed = 12.0f;            // 弓矢発射の強さ
    public float shootDelay = 0.25f;             // 弓矢連続発射用のやつ
    /// <summary>
    /// Cooldown flag, set only by the last arrow block in Attack and cleared by StopAttack, so all
    /// four blocks see it false within one call.
    /// </summary>
    private bool inAttack = false;
    private GameObject bowObj;
    private AudioSource audioSource;

    public AudioClip shotArrow1;                // 撃つ音
    public AudioClip shotArrow2;
    public AudioClip SpecialBom1;               // スペシャルアタック音
    public AudioClip SpecialBom2;

    void Start()
    {
        // 弓が向く付け根の座標
        audioSource = GetComponent<AudioSource>();
        Vector3 bowPos = transform.position;

        // Start needs bowPrefab assigned; the bow is created at the player's position with no
        // rotation, then parented so it moves with the player.
        bowObj = Instantiate(bowPrefab, bowPos, Quaternion.identity);

        // ゲームオブジェクトbowObjをplayerにくっつけた状態にする
        // これにより、自キャラが動いても弓も一緒に向く角度を変える
        bowObj.transform.SetParent(transform);
    }

    // Update is called once per frame
    void Update()
    {
        // 矢が飛ぶキー
        if (Input.GetKey(KeyCode.Z))
        {
            // GetKey is true every frame the key is held, so holding Z retries Attack each frame;
            // inAttack limits it to one burst per shootDelay, about four bursts a second at 0.25.
            Attack();
        }

        // boyObjやarrowObjは、キャラクターの子なので、
        // キャラクターの向いている方向に向く
        float d = -1;

        Player2Controller playerController = GetComponent<Player2Controller>();
        // The bow's z becomes 1 only for angles strictly between 30 and 150 (90 gives 1, while 30
        // or 200 gives -1).
        if (playerController.angleZ > 30.0f && playerController.angleZ < 150.0f)
        {
            d = 1;
        }

        // Rotation and position are rewritten every frame, so the bow tracks angleZ without any
        // stored offset.
        bowObj.transform.rotation = Quaternion.Euler(0, 0, playerController.angleZ);
        bowObj.transform.position = new Vector3(transform.position.x, transform.position.y, d);

        // Fire2 only writes a log line here; no attack is started.
        if (Input.GetButtonDown("Fire2"))
        {
            Debug.Log("スペシャルアタック！");
        }
    }

    /// <summary>
    /// Fires up to four arrows from the player's position in one call: each block spawns
    /// arrowPrefab rotated by angleZ plus 180, 90, 270 or 0 degrees and gives it an impulse. Every
    /// block requires hasArrows to be zero or more and inAttack to be false.
    /// </summary>
    public void Attack()
    {
        // 矢の残量が減っていたら
        if (ItemKeeper.hasArrows >= 0 && inAttack == false)
        {
            ItemKeeper.hasArrows = ItemKeeper.hasArrows;
            // (水色)Z軸についてのキャラクターの角度を取得
            float qtnZ = GetComponent<Player2Controller>().angleZ;

            // (水色)弓矢をキャラクターの角度でインスタンス化する
            Quaternion q = Quaternion.Euler(0, 0, 180 + qtnZ);// 矢むきかた
            GameObject arrowObj = Instantiate(
                arrowPrefab,
                transform.position,
                q);
            // 弓矢の角度(q・カーソル)と得られたキャラクターの角度から、
            // 弓矢に力を加える

            // (水色)この弓矢の出現時のキャラクターの方向を求める
            float directionX = Mathf.Cos(355 + qtnZ * Mathf.Deg2Rad);
            float directionY = Mathf.Sin(355 + qtnZ * Mathf.Deg2Rad);
            // Cos and sin of one argument always form a vector of length 1, so each arrow's
            // impulse magnitude equals shootSpeed, 12 by default.
            Vector3 force = new Vector3(directionX, directionY) * shootSpeed;
            // (水色)弓矢に力を与える
            arrowObj.GetComponent<Rigidbody2D>().AddForce(
                force,
                ForceMode2D.Impulse);

            // Only the first arrow of the burst plays a sound; the other three are silent.
            audioSource.PlayOneShot(shotArrow1);
        }

        // 矢の残量が減っていたら
        if (ItemKeeper.hasArrows >= 0 && inAttack == false)
        {
            ItemKeeper.hasArrows = ItemKeeper.hasArrows;
            // (水色)Z軸についてのキャラクターの角度を取得
            float qtnZ = GetComponent<Player2Controller>().angleZ;

            // (水色)弓矢をキャラクターの角度でインスタンス化する
            Quaternion q = Quaternion.Euler(0, 0, 90 + qtnZ);// 矢むきかた
            GameObject arrowObj = Instantiate(
                arrowPrefab,
                transform.position,
                q);
            // 弓矢の角度(q・カーソル)と得られたキャラクターの角度から、
            // 弓矢に力を加える

            // (水色)この弓矢の出現時のキャラクターの方向を求める
            float directionX = Mathf.Cos(33 + qtnZ * Mathf.Deg2Rad);
            float directionY = Mathf.Sin(33 + qtnZ * Mathf.Deg2Rad);
            Vector3 force = new Vector3(directionX, directionY) * shootSpeed;
            // (水色)弓矢に力を与える
            arrowObj.GetComponent<Rigidbody2D>().AddForce(
                force,
                ForceMode2D.Impulse);
        }

        // 矢の残量が減っていたら
        if (ItemKeeper.hasArrows >= 0 && inAttack == false)
        {
            ItemKeeper.hasArrows = ItemKeeper.hasArrows;
            // (水色)Z軸についてのキャラクターの角度を取得
            float qtnZ = GetComponent<Player2Controller>().angleZ;

            // (水色)弓矢をキャラクターの角度でインスタンス化する
            Quaternion q = Quaternion.Euler(0, 0, 270 + qtnZ);// 矢むきかた
            GameObject arrowObj = Instantiate(
                arrowPrefab,
                transform.position,
                q);
            // 弓矢の角度(q・カーソル)と得られたキャラクターの角度から、
            // 弓矢に力を加える

            // (水色)この弓矢の出現時のキャラクターの方向を求める
            float directionX = Mathf.Cos(11 + qtnZ * Mathf.Deg2Rad);
            float directionY = Mathf.Sin(11 + qtnZ * Mathf.Deg2Rad);
            Vector3 force = new Vector3(directionX, directionY) * shootSpeed;
            // (水色)弓矢に力を与える
            arrowObj.GetComponent<Rigidbody2D>().AddForce(
                force,
                ForceMode2D.Impulse);
        }

        // 矢の残量が減っていたら
        if (ItemKeeper.hasArrows >= 0 && inAttack == false)
        {
            ItemKeeper.hasArrows = ItemKeeper.hasArrows;
            // Setting the flag here, in the last block, is what starts the cooldown; the earlier
            // blocks have already fired with it false.
            inAttack = true;
            // (水色)Z軸についてのキャラクターの角度を取得
            float qtnZ = GetComponent<Player2Controller>().angleZ;

            // (水色)弓矢をキャラクターの角度でインスタンス化する
            Quaternion q = Quaternion.Euler(0, 0, qtnZ);// 矢むきかた
            GameObject arrowObj = Instantiate(
                arrowPrefab,
                transform.position,
                q);
            // 弓矢の角度(q・カーソル)と得られたキャラクターの角度から、
            // 弓矢に力を加える

            // (水色)この弓矢の出現時のキャラクターの方向を求める
            float directionX = Mathf.Cos(qtnZ * Mathf.Deg2Rad);
            float directionY = Mathf.Sin(qtnZ * Mathf.Deg2Rad);
            Vector3 force = new Vector3(directionX, directionY) * shootSpeed;
            // (水色)弓矢に力を与える
            arrowObj.GetComponent<Rigidbody2D>().AddForce(
                force,
                ForceMode2D.Impulse);

            // Invoke calls StopAttack by name after shootDelay seconds; renaming that method would
            // leave inAttack stuck at true.
            Invoke("StopAttack", shootDelay);
        }
    }
    /// <summary>
    /// Clears the cooldown so the next Attack call can fire again, and logs each reset.
    /// </summary>
    public void StopAttack()
    {
        inAttack = false;
        Debug.Log("UNは下ろされているのか？");
    }
}

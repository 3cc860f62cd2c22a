using UnityEngine;

public class MoveAttackEnemy : MonoBehaviour
{
    private float axisH;//水平方向
    private float axisV;//垂直方向
    private Rigidbody2D rbody;
    private bool isActive;//activeがtrueのときスタートする
    public int arrangeId;

    public int hp = 3;// 体力
    public float speed = 0.5f;// 速度
    public float reactionDistance = 4f; // どのくらい近づいたら動くのか決める

    // アニメーション
    public string idleAnime = "EnemyIdle";
    public string upAnime = "EnemyUp";
    public string downAnime = "EnemyDown";
    public string rightAnime = "EnemyRight";
    public string leftAnime = "EnemyLeft";
    public string deadAnime = "EnemyDead";
    string nowAnimation = "";
    string oldAnimation = "";

    // 攻撃

    public float shootSpeed1 = 5.0f;
    public float shootSpeed2 = 15.0f;
    public float shootSpeed3 = 5.0f;
    public float shootSpeed4 = 5.0f;
    public float shootSpeed5 = 15.0f;

    public float shootSpeed6 = 5.0f;
    public float shootSpeed7 = 5.0f;
    public float shootSpeed8 = 15.0f;
    public float shootSpeed9 = 5.0f;
    public float shootSpeed10 = 5.0f;

    public float shootSpeed11 = 15.0f;
    public float shootSpeed12 = 5.0f;
    public float shootSpeed13 = 5.0f;
    public float shootSpeed14 = 15.0f;
    public float shootSpeed15 = 5.0f;

    public float shootSpeed16 = 5.0f;
    public float shootSpeed17 = 15.0f;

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
    bool inAttack = false;

    // SE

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
    AudioSource audioSource;

    void Start()
    {
        rbody = GetComponent<Rigidbody2D>();
        audioSource = GetComponent<AudioSource>();
    }

    void Update()
    {
        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            if (isActive)
            {
                var dx = target.transform.position.x - this.transform.position.x;

                float angle = Mathf.Atan2(target.transform.position.y - this.transform.position.y, dx);//Atan2で横と縦のベクトルから角度を求める

                float kakudo = angle * Mathf.Rad2Deg;

                // アニメーション
                if (-45 < kakudo && kakudo <= 45)
                {
                    nowAnimation = rightAnime;
                }
                else if (45 < kakudo && kakudo <= 135)
                {
                    nowAnimation = upAnime;
                }
                else if (-135 <= kakudo && kakudo <= -45)
                {
                    nowAnimation = downAnime;
                }
                else
                {
                    nowAnimation = leftAnime;
                }

                axisH = Mathf.Cos(angle) * speed;
                axisV = Mathf.Sin(angle) * speed;
            }
            else
            {
                if (Vector2.Distance(this.transform.position,target.transform.position) < reactionDistance)
                {
                    isActive = true;
                }
            }
        }
        else
        {
            if (isActive)
            {
                isActive = false;
                rbody.velocity = Vector2.zero;
            }
        }
    }

    private void FixedUpdate()
    {
        if (isActive && hp > 0)
        {
            rbody.velocity = new Vector2(axisH, axisV);

            // アニメーション
            if (nowAnimation != oldAnimation)
            {
                oldAnimation = nowAnimation;
                GetComponent<Animator>().Play(nowAnimation);
            }
        }
    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Arrow")
        {
            hp--;

            audioSource.PlayOneShot(Damagesound);

            if (hp <= 0)
            {
                audioSource.PlayOneShot(Killedsound);

                GetComponent<CircleCollider2D>().enabled = false;
                rbody.velocity = new Vector2(0f, 0f);
                GetComponent<Animator>().Play(deadAnime);
                Destroy(gameObject,0.5f);
            }
        }
    }

    // let's attack!
    void Attack1()
    {
        GameObject target1 = this.transform.Find("gate1").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - target1.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - target1.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject t = Instantiate(bullet1Prefab, target1.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed1;

            t.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound1);

        }
    }
    void Attack2()
    {
        GameObject target2 = this.transform.Find("gate2").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - target2.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - target2.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject t = Instantiate(bullet2Prefab, target2.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed2;

            t.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound2);
        }
    }
    void Attack3()
    {
        GameObject target3 = this.transform.Find("gate3").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - target3.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - target3.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject t = Instantiate(bullet3Prefab, target3.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed3;

            t.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound3);

        }
    }
    void Attack4()
    {
        GameObject target4 = this.transform.Find("gate4").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - target4.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - target4.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject t = Instantiate(bullet4Prefab, target4.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed4;

            t.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound4);
        }
    }
    void Attack5()
    {
        GameObject target5 = this.transform.Find("gate5").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - target5.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - target5.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject t = Instantiate(bullet5Prefab, target5.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed5;

            t.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound5);

        }
    }
    void Attack6()
    {
        GameObject target6 = this.transform.Find("gate6").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - target6.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - target6.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject t = Instantiate(bullet6Prefab, target6.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed6;

            t.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound6);
        }
    }
    void Attack7()
    {
        GameObject target7 = this.transform.Find("gate7").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - target7.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - target7.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject t = Instantiate(bullet7Prefab, target7.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed7;

            t.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound7);

        }
    }
    void Attack8()
    {
        GameObject target8 = this.transform.Find("gate8").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - target8.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - target8.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject t = Instantiate(bullet8Prefab, target8.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed8;

            t.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound8);
        }
    }
    void Attack9()
    {
        GameObject target9 = this.transform.Find("gate9").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - target9.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - target9.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject t = Instantiate(bullet9Prefab, target9.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed9;

            t.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound9);

        }
    }
    void Attack10()
    {
        GameObject target10 = this.transform.Find("gate10").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - target10.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - target10.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject t = Instantiate(bullet10Prefab, target10.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed10;

            t.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound10);
        }
    }
    void Attack11()
    {
        GameObject target11 = this.transform.Find("gate11").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - target11.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - target11.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject t = Instantiate(bullet11Prefab, target11.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed11;

            t.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound11);
        }
    }
    void Attack12()
    {
        GameObject target12 = this.transform.Find("gate12").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - target12.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - target12.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject t = Instantiate(bullet12Prefab, target12.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed12;

            t.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound12);
        }
    }
    void Attack13()
    {
        GameObject target13 = this.transform.Find("gate13").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - target13.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - target13.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject t = Instantiate(bullet13Prefab, target13.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed13;

            t.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound13);

        }
    }
    void Attack14()
    {
        GameObject target14 = this.transform.Find("gate14").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - target14.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - target14.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject t = Instantiate(bullet14Prefab, target14.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed14;

            t.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound14);
        }
    }
    void Attack15()
    {
        GameObject target15 = this.transform.Find("gate15").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - target15.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - target15.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject t = Instantiate(bullet15Prefab, target15.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed15;

            t.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound15);

        }
    }
    void Attack16()
    {
        GameObject target16 = this.transform.Find("gate16").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - target16.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - target16.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject t = Instantiate(bullet16Prefab, target16.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed16;

            t.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound16);
        }
    }
    void Attack17()
    {
        GameObject target17 = this.transform.Find("gate17").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - target17.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - target17.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject t = Instantiate(bullet17Prefab, target17.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed17;

            t.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound17);

        }
    }
}

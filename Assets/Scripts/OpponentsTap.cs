/*
 * Drives a knife body during play: it spins at rotateForce, ends the run on a wall hit or when it
 * leaves the band y -7.2..7.2, and scores any other trigger it passes. The end of a run is
 * broadcast once to SendGameEndTo, guarded by MessageSent, while scores and caps go to the
 * GUIScriptHolder object found in Start. WeGotIt relaunches the knife upward with a new spin and a
 * matching tap pitch.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
[System.Serializable]
public class OpponentsTap : MonoBehaviour
{
    public Rigidbody2D knife;
    public float force;
    public float rotateForce;
    public bool CheckTouch = true;
    public bool GameIsOver;
    public bool MessageSent;
    public GameObject ScreenMoneyPerScore;
    public bool MessageScoreSent;
    public AudioClip TapSound;
    public AudioClip HitAWall;
    public AudioClip ScoreSound;
    public GameObject SendScoreTo;
    public GameObject SendGameEndTo;
    public GameObject AWall;
    public Text msg;
    public virtual void FixedUpdate()
    {
        // Time.deltaTime inside FixedUpdate is the fixed step, so the spin rate is rotateForce
        // degrees per second.
        gameObject.transform.Rotate(0, 0, rotateForce * Time.deltaTime);
    }
    public virtual void Start()
    {
        SendScoreTo = GameObject.Find("GUIScriptHolder");
    }
    public virtual void Update()
    {
        // This check runs every frame once out of bounds; OverUnder's flag keeps GameOver to one
        // broadcast, and making the body kinematic stops physics moving it further.
        if (transform.position.y < -7.2f || transform.position.y > 7.2f)
        {
            OverUnder();
            gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
        }
    }
    public virtual void OverUnder()
    {
        // Ends the run only once: every receiver under SendGameEndTo gets GameOver.
        if (!MessageSent)
        {
            MessageSent = true;
            GameIsOver = true;
            SendGameEndTo.BroadcastMessage("GameOver");
        }
    }
    /// <summary>
    /// Runs as a coroutine so the score branch can wait. A second wall contact falls through to the
    /// last branch, where GameIsOver blocks it.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Wall" && !MessageSent)
        {
            MessageSent = true;
            GameIsOver = true;
            // After a crash the knife keeps turning, at about 150 degrees per second.
            rotateForce = -150.1f;
            GetComponent<AudioSource>().PlayOneShot(HitAWall);
            SendGameEndTo.BroadcastMessage("GameOver");
        }
        else if (other.gameObject.tag == "Cap")
        {
            // A cap is counted, not scored, and taken off the screen.
            SendScoreTo.SendMessage("OneCap");
            Destroy(other.gameObject);
        }
        else if (!GameIsOver && !MessageScoreSent)
        {
            SendScoreTo.BroadcastMessage("PlusOne");
            Instantiate(ScreenMoneyPerScore, new Vector2(gameObject.transform.position.x, gameObject.transform.position.y), Quaternion.identity);
            // The 0.3 second lockout makes one pass count once even if several colliders are
            // touched inside that window.
            MessageScoreSent = true;
            yield return new WaitForSeconds(0.3f);
            MessageScoreSent = false;
        }
    }
    public virtual void WeGotIt()
    {
        // Velocity is zeroed first so every tap gives the same upward push of force times 15,
        // whatever the fall speed.
        knife.velocity = new Vector2(0, 0);
        knife.AddForce(Vector2.up * force * 15);
        // Spin is drawn between -480.5 and -350.5 and the pitch follows it: below -450 plays at
        // 1.1, above -400 at 0.9, e.g. -420 stays at 1.
        rotateForce = Random.Range(-350.5f, -480.5f);
        CheckTouch = false;
        Time.timeScale = 1;
        if (rotateForce < -450)
            GetComponent<AudioSource>().pitch = 1.1f;
        else if (rotateForce > -400)
            GetComponent<AudioSource>().pitch = 0.9f;
        else
            GetComponent<AudioSource>().pitch = 1;
        GetComponent<AudioSource>().PlayOneShot(TapSound);
    }
}

/*
 * Moves its object left at ScrollSpeed units per second and destroys it past x -11; a GameOver
 * message stops it in place.
 */
using UnityEngine;
[System.Serializable]
public class ScrollaWall : MonoBehaviour
{
  public float ScrollSpeed;
  public virtual void Start()
  {

  }
  public virtual void Update()
  {
    Vector3 position = transform.position;
    position.x -= Time.deltaTime * ScrollSpeed;
    transform.position = position;
    if (transform.position.x < -11.0F)
      Destroy(gameObject);
  }
  public virtual void GameOver()
  {
    ScrollSpeed = 0;
  }
}

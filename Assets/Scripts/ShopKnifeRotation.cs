/*
 * Rotates its object by -6 degrees per second about the z axis.
 */
using UnityEngine;
[System.Serializable]
public class ShopKnifeRotation : MonoBehaviour
{
  public virtual void Update()
  {
    gameObject.transform.Rotate(0, 0, -6 * Time.deltaTime);
  }
}

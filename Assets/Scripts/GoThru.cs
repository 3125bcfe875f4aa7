/*
 * On first launch, when Hook reads 0, stores a random ShowHook of 0..9 and sets Hook, then loads
 * MainMenu after 0.2 seconds.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class GoThru : MonoBehaviour
{
  public virtual IEnumerator Start()
  {
    if (PlayerPrefs.GetInt("Hook") == 0)
    {
      PlayerPrefs.SetInt("ShowHook", Random.Range(0,10));
      PlayerPrefs.SetInt("Hook", 1);
    }
    yield return new WaitForSeconds(0.2f);
    Application.LoadLevel("MainMenu");
  }
}

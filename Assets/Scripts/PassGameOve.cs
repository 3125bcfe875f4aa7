/*
 * Component whose StopAGame method does nothing when called.
 */
using UnityEngine;
[System.Serializable]
public class PassGameOve : MonoBehaviour
{
    public virtual void StopAGame()
    {

    }
}

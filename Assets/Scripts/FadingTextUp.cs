/*
 * Empty component whose Start and Update callbacks do nothing.
 */
using UnityEngine;
[System.Serializable]
public class FadingTextUp : MonoBehaviour
{
    public virtual void Start()
    {

    }
    public virtual void Update()
    {

    }
}

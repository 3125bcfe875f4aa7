/*
 * Claims the spin prize: the entering collider's object name, parsed as an integer, picks the tile
 * to reward.
 */
using UnityEngine;
[System.Serializable]
public class CheckOnTrigger : MonoBehaviour
{
    public MainMenuScript MainMenuReference;
    public virtual void OnTriggerEnter2D(Collider2D other)
    {
        MainMenuReference.PrizeContainerIs = int.Parse(other.gameObject.name);
        MainMenuReference.Reward();
    }
}

/*
 * Scrolls its RectTransform right at the speed held in RandomRewardFloat, so it slows as that
 * value drops. Past x 1375 it jumps back to -660, a 2035 span, and asks MainMenuScript to re-roll
 * half the tiles.
 */
using UnityEngine;
[System.Serializable]
public class RollaScroll : MonoBehaviour
{
  public MainMenuScript MainMenuReference;
  public RectTransform RectTransforms;
  public virtual void Start()
  {
    RectTransforms = gameObject.GetComponent<RectTransform>();
  }
  public virtual void Update()
  {
    Vector2 position = RectTransforms.anchoredPosition;
    position.x += MainMenuReference.RandomRewardFloat * Time.deltaTime;
    RectTransforms.anchoredPosition = position;
    if (RectTransforms.anchoredPosition.x > 1375)
    {
      position = RectTransforms.anchoredPosition;
      position.x = -660;
      RectTransforms.anchoredPosition = position;
      MainMenuReference.SwapSkins();
    }
  }
}

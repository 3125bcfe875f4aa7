/*
 * Lowers FadingText's alpha each frame, taking 1.5 seconds from full to zero.
 */
using UnityEngine;
[System.Serializable]
public class Fade : MonoBehaviour
{
    public TextMesh FadingText;
    public virtual void Update()
    {
        Color color = FadingText.color;
        color.a -= Time.deltaTime / 1.5f;
        FadingText.color = color;
    }
}

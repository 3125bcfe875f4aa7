/*
 * Fades FadingText out over 1.5 seconds from full alpha while lifting it at Randomness units per
 * second, drawn once from 0.7..1.3, then destroys this object.
 */
using UnityEngine;
[System.Serializable]
public class Fade1 : MonoBehaviour
{
    public TextMesh FadingText;
    public float Randomness;
    public virtual void Start()
    {
        Randomness = Random.Range(0.7f, 1.3f);
    }
    public virtual void Update()
    {
        Color color = FadingText.color;
        color.a -= Time.deltaTime / 1.5f;
        FadingText.color = color;
        Vector3 position = FadingText.transform.position;
        position.y += Time.deltaTime * Randomness;
        FadingText.transform.position = position;
        if (FadingText.color.a <= 0)
            Destroy(gameObject);
    }
}

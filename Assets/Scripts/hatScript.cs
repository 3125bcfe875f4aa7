/*
 * On start it throws the object up and left with a single off-centre impulse, then hides it two
 * seconds later.
 */
using System;
using UnityEngine;

[Serializable]
public class hatScript : MonoBehaviour
{
	public virtual void Start()
	{
		this.GetComponent<Rigidbody2D>().AddForceAtPosition(new Vector2(-4f, 8f), new Vector2(-3f, 1f), ForceMode2D.Impulse);
		this.Invoke("SetActivee", 2f);
	}

	public virtual void Update()
	{
	}

	public virtual void SetActivee()
	{
		this.gameObject.SetActive(false);
	}

	public virtual void Main()
	{
	}
}

using UnityEngine;

/// <summary>
/// The wall spawner: every SpawnTime seconds a wall comes in at this object's x, with its gap at a
/// random height, as a child of this object so that the GameOver broadcast reaches it.
/// </summary>
[System.Serializable]
public class WallSpawner : MonoBehaviour
{
	public GameObject Wall;
	public GameObject Cap;
	
	public float SpawnTime;
	public float MinHeight;
	public float MaxHeight;
	
	// Set by ButtonsAndScore.Awake from the equipped knife. Knife 0 and 1 collect no caps; knives
	// 2 to 11 and candy mode (-1) find a cap in each gap.
	public int ActiveKnife;
	
	public virtual void Start ()
	{
		InvokeRepeating("SpawnWall", SpawnTime, SpawnTime);
	}
	
	public virtual void SpawnWall ()
	{
		Vector3 position = new Vector3(transform.position.x, Random.Range(MinHeight, MaxHeight), 0);
		
		GameObject wall = (GameObject)Instantiate(Wall, position, Quaternion.identity);
		wall.transform.parent = transform;
		
		if (ActiveKnife != 0)
		{
			GameObject cap = (GameObject)Instantiate(Cap, position, Quaternion.identity);
			cap.transform.parent = transform;
		}
	}
	
	public virtual void GameOver ()
	{
		CancelInvoke();
	}
}

using UnityEngine;

public class GameController : MonoBehaviour
{


	public GameObject Coins;
	public Transform[] spawnPoints; 
	public int winCoin;

	private bool[] coinsPos;

	void Start ()
	{
		winCoin = PlayerPrefs.GetInt("winCoin");
		coinsPos = new bool[spawnPoints.Length];
		for (int i = 0; i < winCoin; i++)
			Spawn();
	}

	void Spawn()
	{
		bool visited = false;
		int b = 0;
		while (!visited) {
			b = Random.Range (0, spawnPoints.Length);
			if (!coinsPos [b]) {
				visited = true;
				coinsPos [b] = true;
			}
		}

			Instantiate(Coins, spawnPoints[b].position, spawnPoints[b].rotation);

	}
}

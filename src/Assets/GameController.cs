/*
 * Spawns as many coins as the stored winCoin value, each at a different random spawn point. Used
 * points are marked in coinsPos, and Spawn keeps drawing until it hits an unmarked one.
 */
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
		bool found = false;
		int index = 0;
		while (!found) {
			index = Random.Range (0, spawnPoints.Length);
			if (!coinsPos [index]) {
				found = true;
				coinsPos [index] = true;
			}
		}

			Instantiate(Coins, spawnPoints[index].position, spawnPoints[index].rotation);

	}
}

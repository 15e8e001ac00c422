/*
 * Builds the level in rows: a row is five tiles picked from Generation and placed at x -20, -10,
 * 0, 10 and 20, plus a Colonnada copy and sometimes a Heli. Start builds one row 10 units past
 * this object's z when StartSpawn is set. Update waits for the player to get near, builds a row 20
 * units past plus Generation[17] at the centre, then destroys this object. Each spawn also picks
 * the static BoosterObj from Objects, and numBorder widens the tile choice as the player advances.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;


[System.Serializable]
public class worldGeneration : MonoBehaviour
{
	public GameObject Player;
	public GameObject Colonnada;
	public GameObject[] Generation;
	public GameObject[] Objects;
	public GameObject[] Enemy;
	[NonSerialized] public static GameObject BoosterObj;

	int randomObject1;
	int randomObject2;
	int randomObject3;
	int randomObject4;
	int randomObject5;
	int randomTrash;
	int randomEnemy;

	/// <summary>
	/// Exclusive upper bound for tile picks; Start sets it to 10 and Update raises it with the
	/// player's z.
	/// </summary>
	public int numBorder;

	/// <summary>
	/// Last pick for each column on this component, used to avoid repeating a column's tile.
	/// </summary>
	public int ObjectNum1;
	public int ObjectNum2;
	public int ObjectNum3;
	public int ObjectNum4;
	public int ObjectNum5;

	public int BoosterNum;

	public GameObject Heli;

	/// <summary>
	/// Counts spawns on this component, going from 6 back to 0; a Heli can only appear when it is
	/// 6.
	/// </summary>
	public int SpawnCount;

	public float distance;
	
	public bool StartSpawn = true;

	public virtual void Start ()
	{
		numBorder = 10;
		
		SpawnCount++;
		
		if(SpawnCount > 6)
			SpawnCount = 0;
		
		if(StartSpawn)
		{
			// Random.Range with ints excludes the maximum, so Start picks Objects[0] or [1] while
			// Update picks from [0] to [3]; Objects needs four entries.
			BoosterNum = Random.Range (0, 2);
			BoosterObj = Objects[BoosterNum];
			
			///////////////////////////////////

			randomObject1 = Random.Range (0, numBorder);
			
			// A repeat of this column's last pick is bumped by one; then, if the last pick was
			// even, an even pick is bumped to odd. Example: last 4 and pick 4 gives 5; last 2 and
			// pick 6 gives 7.
			if (randomObject1 == ObjectNum1)
				randomObject1++;

			if(ObjectNum1 % 2 == 0 && randomObject1 % 2 == 0)
				randomObject1++;
			
			ObjectNum1 = randomObject1;
			
			///////////////////////////////////

			randomObject2 = Random.Range (0, numBorder);
			
			// Columns two to five first bump a match with the column to their left, so an index
			// can reach numBorder + 1: with numBorder 10, a pick of 9 beside a 9 gives 10, and a
			// last pick of 10 then gives 11.
			if (randomObject2 == randomObject1)
				randomObject2++;

			if (randomObject2 == ObjectNum2)
				randomObject2++;
			
			if(ObjectNum2 % 2 == 0 && randomObject2 % 2 == 0)
				randomObject2++;
			
			ObjectNum2 = randomObject2;
			
			///////////////////////////////////

			randomObject3 = Random.Range (0, numBorder);
			
			if (randomObject3 == randomObject2)
				randomObject3++;

			if (randomObject3 == ObjectNum3)
				randomObject3++;
			
			if(ObjectNum3 % 2 == 0 && randomObject3 % 2 == 0)
				randomObject3++;
			
			ObjectNum3 = randomObject3;
			
			///////////////////////////////////

			randomObject4 = Random.Range (0, numBorder);
			
			if (randomObject4 == randomObject3)
				randomObject4++;

			if (randomObject4 == ObjectNum4)
				randomObject4++;
			
			if(ObjectNum4 % 2 == 0 && randomObject4 % 2 == 0)
				randomObject4++;
			
			ObjectNum4 = randomObject4;
			
			///////////////////////////////////

			randomObject5 = Random.Range (0, numBorder);
			
			if (randomObject5 == randomObject4)
				randomObject5++;

			if (randomObject5 == ObjectNum5)
				randomObject5++;
			
			if(ObjectNum5 % 2 == 0 && randomObject5 % 2 == 0)
				randomObject5++;
			
			ObjectNum5 = randomObject5;

			randomTrash = 1;
			randomEnemy = 1;
			
			Vector3 position1 = new Vector3(-20, Generation[randomObject1].transform.position.y, 10 + transform.position.z);
			Vector3 position2 = new Vector3(-10, Generation[randomObject2].transform.position.y, 10 + transform.position.z);
			Vector3 position3 = new Vector3(0, Generation[randomObject3].transform.position.y, 10 + transform.position.z);
			Vector3 position4 = new Vector3(10, Generation[randomObject4].transform.position.y, 10 + transform.position.z);
			Vector3 position5 = new Vector3(20, Generation[randomObject5].transform.position.y, 10 + transform.position.z);
			
			Vector3 heliPosition = new Vector3(Player.transform.position.x, Heli.transform.position.y, transform.position.z + 10);
			
			Vector3 colonnadaPosition = new Vector3(Colonnada.transform.position.x, Colonnada.transform.position.y, transform.position.z + 10);
			
			Instantiate (Generation[randomObject1], position1, Quaternion.identity);
			Instantiate (Generation[randomObject2], position2, Quaternion.identity);
			Instantiate (Generation[randomObject3], position3, Quaternion.identity);
			Instantiate (Generation[randomObject4], position4, Quaternion.identity);
			Instantiate (Generation[randomObject5], position5, Quaternion.identity);
			
			//////////
			
			if(Range.Distance > 100 && SpawnCount == 6)
				Instantiate (Heli, heliPosition, Quaternion.identity);
			
			//////////

			Instantiate (Colonnada, colonnadaPosition, Quaternion.identity);

			StartSpawn = false;
		}
	}

	public virtual void Update ()
	{
		// Thresholds are checked in rising order, so the highest one passed wins: at z 250
		// numBorder goes to 11 and then 12. Below 100 it keeps the 10 set by Start.
		if(Player.transform.position.z > 100)
			numBorder = 11;
		if(Player.transform.position.z > 200)
			numBorder = 12;
		if(Player.transform.position.z > 300)
			numBorder = 13;
		if(Player.transform.position.z > 400)
			numBorder = 14;
		if(Player.transform.position.z > 500)
			numBorder = 15;

		// Reseeds Unity's generator every frame from the clock; the cast to int keeps the low 32
		// bits of the tick count in the default unchecked context.
		Random.seed = (int)DateTime.Now.Ticks;
		distance = Player.transform.position.z - transform.position.z;
		// With this object at z 50 and the player at 48.5, distance is -1.5, which triggers the
		// row.
		if(distance > -2)
		{
			SpawnCount++;
			
			if(SpawnCount > 6)
				SpawnCount = 0;
			
			BoosterNum = Random.Range (0, 4);
			BoosterObj = Objects[BoosterNum];

			///////////////////////////////////

			randomObject1 = Random.Range (0, numBorder);
			
			if (randomObject1 == ObjectNum1)
				randomObject1++;

			if(ObjectNum1 % 2 == 0 && randomObject1 % 2 == 0)
				randomObject1++;
			
			ObjectNum1 = randomObject1;
			
			///////////////////////////////////

			randomObject2 = Random.Range (0, numBorder);
			
			if (randomObject2 == randomObject1)
				randomObject2++;

			if (randomObject2 == ObjectNum2)
				randomObject2++;
			
			if(ObjectNum2 % 2 == 0 && randomObject2 % 2 == 0)
				randomObject2++;
			
			ObjectNum2 = randomObject2;
			
			///////////////////////////////////

			randomObject3 = Random.Range (0, numBorder);
			
			if (randomObject3 == randomObject2)
				randomObject3++;

			if (randomObject3 == ObjectNum3)
				randomObject3++;
			
			if(ObjectNum3 % 2 == 0 && randomObject3 % 2 == 0)
				randomObject3++;
			
			ObjectNum3 = randomObject3;
			
			///////////////////////////////////

			randomObject4 = Random.Range (0, numBorder);
			
			if (randomObject4 == randomObject3)
				randomObject4++;

			if (randomObject4 == ObjectNum4)
				randomObject4++;
			
			if(ObjectNum4 % 2 == 0 && randomObject4 % 2 == 0)
				randomObject4++;
			
			ObjectNum4 = randomObject4;
			
			///////////////////////////////////

			randomObject5 = Random.Range (0, numBorder);
			
			if (randomObject5 == randomObject4)
				randomObject5++;

			if (randomObject5 == ObjectNum5)
				randomObject5++;
			
			if(ObjectNum5 % 2 == 0 && randomObject5 % 2 == 0)
				randomObject5++;
			
			ObjectNum5 = randomObject5;
			
			///////////////////////////////////

			randomTrash = 1;
			randomEnemy = 1;
			
			// This row sits 20 units past this object's z, ten further than Start's row.
			Vector3 position1 = new Vector3(-20, Generation[randomObject1].transform.position.y, 20 + transform.position.z);
			Vector3 position2 = new Vector3(-10, Generation[randomObject2].transform.position.y, 20 + transform.position.z);
			Vector3 position3 = new Vector3(0, Generation[randomObject3].transform.position.y, 20 + transform.position.z);
			Vector3 position4 = new Vector3(10, Generation[randomObject4].transform.position.y, 20 + transform.position.z);
			Vector3 position5 = new Vector3(20, Generation[randomObject5].transform.position.y, 20 + transform.position.z);
			
			// The centre piece always uses Generation[17], so Generation needs at least 18
			// entries.
			Vector3 middlePosition = new Vector3(0, Generation[17].transform.position.y, 10 + transform.position.z);
			
			Vector3 heliPosition = new Vector3(Player.transform.position.x, Heli.transform.position.y, transform.position.z + 20);
			
			Vector3 colonnadaPosition = new Vector3(Colonnada.transform.position.x, Colonnada.transform.position.y, transform.position.z + 20);
			
			Instantiate (Generation[randomObject1], position1, Quaternion.identity);
			Instantiate (Generation[randomObject2], position2, Quaternion.identity);
			Instantiate (Generation[randomObject3], position3, Quaternion.identity);
			Instantiate (Generation[randomObject4], position4, Quaternion.identity);
			Instantiate (Generation[randomObject5], position5, Quaternion.identity);
			
			//////////
			
			if(Range.Distance > 100 && SpawnCount == 6)
				Instantiate (Heli, heliPosition, Quaternion.identity);
			
			//////////
			
			Instantiate (Colonnada, colonnadaPosition, Quaternion.identity);
			Instantiate (Generation[17], middlePosition, Quaternion.identity);
			
			///////////

			Destroy (gameObject);
		}
	}
	
	public virtual void Main ()
	{
	}
}

/*
 * Noise drifts a random seed diagonally through Perlin noise each frame, giving a smooth value of
 * about -1 to 1; CampFire has no behaviour yet.
 */
using UnityEngine;

class Noise
{
	Vector2 seed;
	float speed;
	
	public Noise(float speed)
	{
	    seed = new Vector2(Random.value, Random.value);
	    this.speed = speed;
	}

	public float Update()
	{
	    seed = seed + Vector2.one * speed * Time.deltaTime;
		// Perlin output lies near 0..1, so 0.75 maps to 0.5.
		return Mathf.PerlinNoise(seed.x, seed.y) * 2 - 1;
	}
}

public class CampFire : MonoBehaviour

{
	
	void Start () {

	}

		
	void Update () {

	}
}

/*
 * Makes a sprite pulse. Each enable hides the sprite and sets the scale to 20; after StartWait
 * seconds the sprite is shown, and Update ping-pongs the x and y scale between StartScale and
 * EndScale from Time.time times Speed, with z fixed at 1.
 */
using UnityEngine;
using System.Collections;
 
 public class TweenScale : MonoBehaviour
   {
	public float Speed;
    public float StartScale;
    public float EndScale;
    public float StartWait;
    bool CanStart;
	
	public SpriteRenderer OurSpriteRenderer;
	 
	void OnEnable()
	{
	CanStart = false;
		
	if (OurSpriteRenderer != null)
	{
	OurSpriteRenderer.enabled = false;
	}
	
	transform.localScale = new Vector3 (20f,20f,20f);
		
	StartCoroutine(Wait());	
	}
	 
	IEnumerator Wait()
	  {
	  yield return new WaitForSeconds(StartWait);
	  
		CanStart = true;
		 
		if (OurSpriteRenderer != null)
		{
		OurSpriteRenderer.enabled = true;
		}
      }
 
    void Update()
    {
	if (CanStart == false)
		{
		return;
		}
		
	Vector3 TempScale = new Vector3(PingPong(Time.time * Speed, StartScale, EndScale), PingPong(Time.time * Speed, StartScale, EndScale), 1);
	transform.localScale = TempScale;
    }
	
   float PingPong(float aValue, float aMin, float aMax)
    {
    // Shifts Mathf.PingPong's 0..range sweep up by aMin: with 1 and 3, a value of 3 gives 1 + 1 =
    // 2.
    return Mathf.PingPong(aValue, aMax - aMin) + aMin;
    }
  }

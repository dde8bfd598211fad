/*
 * Every frame, sets the deform pixel at the mouse's screen position to transparent black and
 * uploads the changed texture.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScracthPicture : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		this.deform.SetPixel((int)Input.mousePosition.x, (int)Input.mousePosition.y, new Color(0f, 0f, 0f, 0f));
		this.deform.Apply();
	}

	public Texture2D background;

	public Texture2D deform;

	public float treshhold = 0.05f;
}

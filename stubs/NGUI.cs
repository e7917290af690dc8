// Stand-in for NGUI's sprite widget and atlas: they hold names and a tint and draw nothing.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas
{
	public List<string> sprites = new List<string>();

	// A sprite's data here is just its name.
	public string GetSprite(string name) => sprites.Contains(name) ? name : null;
}

public class UISprite : MonoBehaviour
{
	public UIAtlas atlas;
	public string spriteName;
	public Color32 color = new Color32(255, 255, 255, 255);
}

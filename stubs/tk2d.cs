// Stand-in for 2D Toolkit (tk2d): sprites, their one collection of blank placeholder sprites,
// buttons, text meshes and sprite animators, with only the members that src/ calls.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
	public int SortingOrder;
	public tk2dSpriteCollectionData Collection = tk2dSpriteCollectionData.placeholders;
	/// <summary>-1 is the blank sprite the scene starts with.</summary>
	public int spriteId = -1;

	public void SetSprite(int newSpriteId) { spriteId = newSpriteId; }
	public string spriteName => spriteId < 0 ? "blank" : Collection.spriteNames[spriteId];
}

public class tk2dSpriteCollectionData
{
	/// <summary>The sprite names that src asks for, each a blank placeholder.</summary>
	internal static readonly tk2dSpriteCollectionData placeholders = new tk2dSpriteCollectionData();
	internal readonly List<string> spriteNames = new List<string> { "screu tite", "grill" };

	tk2dSpriteCollectionData()
	{
		for (int i = 1; i <= 12; i++) spriteNames.Add("watch" + i);
		for (int i = 1; i <= 4; i++) spriteNames.AddRange(new[] { "pipeclr" + i, "pipe colour (" + i + ")" });
	}

	public int GetSpriteIdByName(string name) => spriteNames.IndexOf(name);
}

/// <summary>A press sends the message, with its number for numbered buttons, to the target; a disabled button does nothing.</summary>
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;
	public object number;

	public void press()
	{
		if (enabled) targetObject.SendMessage(messageName, number);
	}
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public bool isPlaying;
	public void Play() { isPlaying = true; }
	public void Stop() { isPlaying = false; }
}

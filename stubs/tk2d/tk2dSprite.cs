// Stand-in for 2D Toolkit's sprites, sprite collections and animators. There is no art: a blank
// placeholder collection gives a blank 1 x 1 definition for any name it lacks.
using System;
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteDefinition
{
	public string name;

	public Bounds GetBounds()
	{
		return new Bounds(new Vector3(0, 0, 0), new Vector3(1, 1, 0));
	}
}

public class tk2dSpriteCollectionData : UnityEngine.Object
{
	public tk2dSpriteDefinition[] spriteDefinitions;

	// A blank collection of the given sprite names (the host's; the scene would hold the real one).
	public tk2dSpriteCollectionData(params string[] names)
	{
		spriteDefinitions = new tk2dSpriteDefinition[names.Length];
		for (int i = 0; i < names.Length; i++)
			spriteDefinitions[i] = new tk2dSpriteDefinition { name = names[i] };
	}

	public int GetSpriteIdByName(string name)
	{
		int id = Array.FindIndex(spriteDefinitions, d => d.name == name);
		if (id >= 0)
			return id;
		List<tk2dSpriteDefinition> grown = new List<tk2dSpriteDefinition>(spriteDefinitions);
		grown.Add(new tk2dSpriteDefinition { name = name });
		spriteDefinitions = grown.ToArray();
		return spriteDefinitions.Length - 1;
	}
}

public class tk2dSprite : MonoBehaviour
{
	tk2dSpriteCollectionData collection;
	public int spriteId;
	public Color color = Color.white;
	public int SortingOrder;

	public tk2dSpriteCollectionData Collection
	{
		get
		{
			if (collection == null)
				collection = new tk2dSpriteCollectionData();
			return collection;
		}
		set { collection = value; }
	}

	public void SetSprite(int newSpriteId)
	{
		spriteId = newSpriteId;
	}

	public tk2dSpriteDefinition CurrentSprite
	{
		get
		{
			tk2dSpriteDefinition[] definitions = Collection.spriteDefinitions;
			return spriteId >= 0 && spriteId < definitions.Length ? definitions[spriteId] : null;
		}
	}

	public Bounds GetBounds()
	{
		return (CurrentSprite ?? new tk2dSpriteDefinition()).GetBounds();
	}
}

public class tk2dSpriteAnimationClip
{
	public string name;
}

// A blank clip ends at the next frame and then raises AnimationCompleted; Stop ends it without.
public class tk2dSpriteAnimator : MonoBehaviour
{
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	tk2dSpriteAnimationClip clip;
	int playedAt;

	public bool Playing
	{
		get { return clip != null; }
	}

	public void Play()
	{
		Play("");
	}

	public void Play(string name)
	{
		clip = new tk2dSpriteAnimationClip { name = name };
		playedAt = Host.frameCount;
	}

	public void Stop()
	{
		clip = null;
	}

	internal override void Animate(float deltaTime)
	{
		if (clip == null || Host.frameCount <= playedAt)
			return;
		tk2dSpriteAnimationClip ended = clip;
		clip = null;
		if (AnimationCompleted != null)
			AnimationCompleted(this, ended);
	}
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
}

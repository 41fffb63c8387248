// Stand-in for the tk2d 2D sprite kit, a small working replacement: sprite collections of named
// blank placeholders with sizes, sprites that know their current name, timed animation clips, and
// buttons that send their message to a target when tapped.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds named placeholder sprites with sizes; the sprites, clips, animators and buttons here are
/// minimal imitations of tk2d's.
/// </summary>
public class tk2dSpriteCollectionData : UnityEngine.Object
{
    public readonly List<string> spriteNames = new List<string>();
    public readonly List<Vector2> spriteSizes = new List<Vector2>();

    public tk2dSpriteCollectionData Add(string spriteName, float width = 1f, float height = 1f)
    {
        spriteNames.Add(spriteName);
        spriteSizes.Add(new Vector2(width, height));
        return this;
    }

    public int GetSpriteIdByName(string spriteName) => spriteNames.IndexOf(spriteName);
}

[RequireComponent(typeof(MeshRenderer))]
public class tk2dSprite : Component
{
    int id = -1;
    public tk2dSpriteCollectionData Collection { get; set; }
    public Color color = Color.white;
    public Vector3 scale = Vector3.one;

    public int spriteId
    {
        get => id;
        set { if (Collection != null && value >= 0 && value < Collection.spriteNames.Count) id = value; }
    }
    public void SetSprite(int newSpriteId) => spriteId = newSpriteId;
    public string CurrentSpriteName => id >= 0 ? Collection.spriteNames[id] : null;

    public int SortingOrder { get => renderer.sortingOrder; set => renderer.sortingOrder = value; }

    public Bounds GetBounds()
    {
        var size = id >= 0 ? Collection.spriteSizes[id] : new Vector2(0, 0);
        return new Bounds(Vector3.zero, new Vector3(size.x * scale.x, size.y * scale.y, 0));
    }
}

public class tk2dSpriteAnimationClip
{
    public string name;
    public float length;
    public bool loop;
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    public List<tk2dSpriteAnimationClip> clips = new List<tk2dSpriteAnimationClip>();
    public tk2dSpriteAnimationClip CurrentClip { get; private set; }
    public bool Playing { get; private set; }
    public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
    float elapsed;

    public void Play() => Play(clips[0].name);
    public void Play(string clipName)
    {
        CurrentClip = clips.Find(c => c.name == clipName);
        Playing = CurrentClip != null;
        elapsed = 0;
    }
    public void Stop() => Playing = false;

    void Update()
    {
        // A looping clip never completes, and a clip lasts its length in seconds rather than
        // frames at an fps as in tk2d.
        if (!Playing || CurrentClip.loop) return;
        elapsed += Time.deltaTime;
        if (elapsed < CurrentClip.length) return;
        Playing = false;
        AnimationCompleted?.Invoke(this, CurrentClip);
    }
}

[RequireComponent(typeof(BoxCollider))]
public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName;

    void OnMouseUp()
    {
        if (Engine.Covers(gameObject, Camera.main.ScreenToWorldPoint(Input.mousePosition)))
            targetObject.SendMessage(messageName);
    }
}

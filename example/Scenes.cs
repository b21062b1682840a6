// The scenes as the Unity editor would have saved them: "Main Camera" with its components and their fields.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Must run before Engine.Start, which answers "unknown scene" for a name that was not added;
	/// adding a name again replaces its build.
	/// </summary>
	public static void Register()
	{
		Engine.AddScene("level001", Level001);
		Engine.AddScene("testAnimation", TestAnimation);
	}

	// blank placeholder art
	private static Texture2D Blank()
	{
		return new Texture2D(100, 100);
	}

	private static Sprite[] Frames(int _count)
	{
		Sprite[] frames = new Sprite[_count];
		for (int i = 0; i < _count; i++)
		{
			// Each frame gets its own blank texture, and the 100 by 100 rect gives a sprite whose
			// bounds are 1 by 1.
			frames[i] = Sprite.Create(Blank(), new Rect(0, 0, 100, 100), new Vector2(0.5f, 0.5f));
		}
		return frames;
	}

	private static GameObject MainCamera()
	{
		// Constructing the GameObject already adds it to Engine's object list, so nothing more is
		// needed to put it in the scene.
		GameObject camera = new GameObject();
		camera.name = "Main Camera";
		camera.AddComponent<Camera>();
		SpriteImporter spriteImporter = camera.AddComponent<SpriteImporter>();
		spriteImporter.zombie = Frames(4);
		spriteImporter.humanToZombie = Frames(4);
		spriteImporter.humanToZombieBlood = Frames(2);
		return camera;
	}

	private static AudioClip Clip(String _name)
	{
		AudioClip clip = new AudioClip();
		clip.name = _name;
		return clip;
	}

	private static Texture[] Textures(int _count)
	{
		Texture[] textures = new Texture[_count];
		for (int i = 0; i < _count; i++)
		{
			textures[i] = Blank();
		}
		return textures;
	}

	private static void Level001()
	{
		GameObject camera = MainCamera();
		camera.AddComponent<AudioSource>();
		// Fields set after AddComponent are in place when Awake runs, because during a scene build
		// Engine holds every Awake until this method has returned.
		clickerScript game = camera.AddComponent<clickerScript>();
		game.skinEarthBtn = new GUISkin();
		game.skinButtons = new GUISkin();
		game.skinStat = new GUISkin();
		game.skinStatDiffFont = new GUISkin();
		game.skinOption = new GUISkin();
		game.titre = Blank();
		game.whiteTexture = Blank();
		game.blackTexture = Blank();
		game.redTexture = Blank();
		game.greyTexture = Blank();
		game.greenTexture = Blank();
		game.transparentTexture = Blank();
		// These 19 textures match the 19 flags of AchievBoolean.
		game.AchievTexture = Textures(19);
		game.ShopTexture = Textures(9);
		game.AchievBoolean = new bool[19];
		game.soundClick = Clip("soundClick");
		game.soundAwake = Clip("soundAwake");
		game.soundAwake2 = Clip("soundAwake2");
		game.soundSwipe = Clip("soundSwipe");
		game.soundBuy = Clip("soundBuy");
		game.soundReset = Clip("soundReset");
		game.soundSave = Clip("soundSave");
	}

	private static void TestAnimation()
	{
		// This scene has the camera and its sprite frames but no AudioSource and no clickerScript.
		MainCamera().AddComponent<testAnimation>();
	}
}

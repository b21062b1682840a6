using UnityEngine;
using System;

// on "Main Camera": the sprite frames the others ask for, filled by the scene
[Serializable]
public class SpriteImporter : MonoBehaviour
{
	public Sprite[] zombie;

	public Sprite[] humanToZombie;

	public Sprite[] humanToZombieBlood;
}

/// <summary>
/// Spawns 50 looping zombie sprites at startup and drifts each one in its own random direction at a
/// fixed speed.
/// </summary>
[System.Serializable]
public class testAnimation : UnityEngine.MonoBehaviour
{
	public float[] xTranslate;
	
	public float[] yTranslate;
	
	public float speed;
	
	public UnityEngine.GameObject[] zombieGO;
	
	private int nbrZombie;
	
	/// <summary>
	/// nbrZombie is private, so it stays 50. speed is public, so a value set in the Inspector can
	/// replace 2000.
	/// </summary>
	public testAnimation()
	{
		speed = 2000;
		nbrZombie = 50;
	}
	
	public virtual void Start()
	{
		zombieGO = new UnityEngine.GameObject[nbrZombie];
		xTranslate = new float[nbrZombie];
		yTranslate = new float[nbrZombie];
		SpriteImporter spriteImporter = ((SpriteImporter) UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(SpriteImporter)));
		for (int i = 0; i < nbrZombie; i++)
		{
			// Each sprite is created at (10,5,1), then its y is moved to half the screen height.
			zombieGO[i] = EzSprite.CreateAnimate(spriteImporter.zombie, "Zombie", new UnityEngine.Vector2(3, 3), new UnityEngine.Vector3(10, 5, 1));
			UnityEngine.Vector3 position = zombieGO[i].transform.position;
			position.y = UnityEngine.Screen.height/2;
			zombieGO[i].transform.position = position;
			StartCoroutine(((SpriteAnimator) zombieGO[i].GetComponent(typeof(SpriteAnimator))).Loop());
			xTranslate[i] = UnityEngine.Random.Range(-1f, 1.01f);
			yTranslate[i] = UnityEngine.Random.Range(-1f, 1.01f);
		}
	}
	
	public virtual void Update()
	{
		for (int i = 0; i < nbrZombie; i++)
		{
			// Index i refers to the same sprite in all three arrays. At 2000 units per second, a
			// 1/60 s frame moves a sprite about 33 units.
			zombieGO[i].transform.Translate(new UnityEngine.Vector3(xTranslate[i], yTranslate[i], 0).normalized*UnityEngine.Time.deltaTime*speed);
		}
	}
}

/// <summary>
/// Pooled sprite that flies out from a fixed spawn point and returns itself once it is off screen.
/// Activate places and aims it, loads the humanToZombie frames from the SpriteImporter on "Main
/// Camera", and starts GestionAnimation. Update then moves it each frame until it passes a screen
/// edge by more than its scale. At that point desactivate adds it back to
/// clickerScript.humanToZombieGO and disables it.
/// </summary>
[System.Serializable]
public class spriteBehaviorHumanToZombie : UnityEngine.MonoBehaviour
{
	public float xTranslate;
	
	public float yTranslate;
	
	public clickerScript monScriptClickerScript;
	
	public bool isActivated;
	
	public virtual void Start()
	{
		monScriptClickerScript = ((clickerScript) UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(clickerScript)));
	}
	
	public virtual void Update()
	{
		if (isActivated)
		{
			// Translate works in local space, so the random z rotation set in Activate also turns
			// the heading. Normalizing keeps the speed at Grid.Unit(15) per second.
			gameObject.transform.Translate(new UnityEngine.Vector3(xTranslate, yTranslate, 0).normalized*UnityEngine.Time.deltaTime*Grid.Unit(15));
		}
		// Bounds are in screen pixels, padded by the local scale on each side.
		if (!(gameObject.transform.position.x <= UnityEngine.Screen.width + transform.localScale.x))
		{
			desactivate();
		}
		else if (!(gameObject.transform.position.x >= 0 - transform.localScale.x))
		{
			desactivate();
		}
		else if (!(gameObject.transform.position.y <= UnityEngine.Screen.height + transform.localScale.y))
		{
			desactivate();
		}
		else if (!(gameObject.transform.position.y >= 0 - transform.localScale.y))
		{
			desactivate();
		}
	}
	
	public virtual void Activate()
	{
		gameObject.SetActive(true);
		SpriteImporter spriteImporter = ((SpriteImporter) UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(SpriteImporter)));
		((SpriteAnimator) this.GetComponent(typeof(SpriteAnimator))).sprites = spriteImporter.humanToZombie;
		UnityEngine.Vector3 centre = gameObject.transform.position;
		centre.x = Grid.Unit(10);
		centre.y = UnityEngine.Screen.height/2;
		gameObject.transform.position = centre;
		xTranslate = UnityEngine.Random.Range(-1f, 1.01f);
		yTranslate = UnityEngine.Random.Range(-1f, 1.01f);
		UnityEngine.Vector3 angles = gameObject.transform.eulerAngles;
		// The integer Range overload gives a whole degree from 0 to 359.
		angles.z = UnityEngine.Random.Range(0, 360);
		gameObject.transform.eulerAngles = angles;
		StartCoroutine(GestionAnimation());
		isActivated = true;
	}
	
	public virtual System.Collections.IEnumerator GestionAnimation()
	{
		yield return new UnityEngine.WaitForSeconds(0.4f);
		// After a 0.4 s delay the human frames play once, then the blood frames loop. Disabling
		// the object in desactivate stops these coroutines.
		yield return StartCoroutine(((SpriteAnimator) gameObject.GetComponent(typeof(SpriteAnimator))).Single(1, false));
		SpriteImporter spriteImporter = ((SpriteImporter) UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(SpriteImporter)));
		((SpriteAnimator) this.GetComponent(typeof(SpriteAnimator))).sprites = spriteImporter.humanToZombieBlood;
		yield return StartCoroutine(((SpriteAnimator) gameObject.GetComponent(typeof(SpriteAnimator))).Loop());
	}
	
	public virtual void desactivate()
	{
		isActivated = false;
		clickerScript clickScriptMonster = ((clickerScript) UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(clickerScript)));
		// An inactive object gets no Update, so it is pooled once per exit.
		clickScriptMonster.humanToZombieGO.Add(gameObject);
		gameObject.SetActive(false);
	}
}

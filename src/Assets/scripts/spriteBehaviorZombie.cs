/// <summary>
/// Pooled sprite that flies out and returns itself like the human-to-zombie sprite, but with no
/// sprite swap or animation coroutine. Activate puts it at Grid.Unit(10) across and half the screen
/// height, with a random heading and z angle. Update moves it, and desactivate returns it to
/// clickerScript.zombieGO and disables it once it leaves the screen.
/// </summary>
[System.Serializable]
public class spriteBehaviorZombie : UnityEngine.MonoBehaviour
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
			// Movement is in local space, so the random z angle rotates the heading.
			gameObject.transform.Translate(new UnityEngine.Vector3(xTranslate, yTranslate, 0).normalized*UnityEngine.Time.deltaTime*Grid.Unit(15));
		}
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
		UnityEngine.Vector3 centre = gameObject.transform.position;
		centre.x = Grid.Unit(10);
		centre.y = UnityEngine.Screen.height/2;
		gameObject.transform.position = centre;
		// Each axis gets a float from -1 to 1.01, and only the direction matters after normalizing
		// in Update.
		xTranslate = UnityEngine.Random.Range(-1f, 1.01f);
		yTranslate = UnityEngine.Random.Range(-1f, 1.01f);
		UnityEngine.Vector3 angles = gameObject.transform.eulerAngles;
		angles.z = UnityEngine.Random.Range(0, 360);
		gameObject.transform.eulerAngles = angles;
		isActivated = true;
	}
	
	public virtual void desactivate()
	{
		isActivated = false;
		clickerScript clickScriptMonster = ((clickerScript) UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(clickerScript)));
		clickScriptMonster.zombieGO.Add(gameObject);
		gameObject.SetActive(false);
	}
}

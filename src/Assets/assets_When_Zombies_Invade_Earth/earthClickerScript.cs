/*
 * Runs a tap-and-idle game from one MonoBehaviour: taps and owned shop items raise a spendable
 * counter and a lifetime counter, and per-second income, tap value and offline earnings grow with
 * achievement thresholds. Awake fills the shop and achievement tables, restores PlayerPrefs and
 * starts coroutines for the server handshake, per-second production, autosave and the loading
 * animation. OnGUI draws whichever screen choiceContainer names, and the splash stays up until
 * InsertTimeStamp gets the expected reply and sets letsPlay. letsPlay gates input, production and
 * autosave, ifSaved and ifReset keep saves from overlapping, and waitForServer counts finished
 * leaderboard requests.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

[System.Serializable]
public class clickerScript : MonoBehaviour
{
/// <summary>
/// The skins are shared and changed while drawing: each drawing method sets fontSize, alignment or
/// text colour on a skin just before its labels, so a label uses whatever the last setter left on
/// that skin.
/// </summary>
[HideInInspector] public GUISkin skinEarthBtn;
[HideInInspector] public GUISkin skinButtons;
[HideInInspector] public GUISkin skinStat;
[HideInInspector] public GUISkin skinStatDiffFont;
[HideInInspector] public GUISkin skinOption;
public Texture2D whiteTexture;
public Texture2D blackTexture;
public Texture2D redTexture;
public Texture2D greyTexture;
public Texture2D greenTexture;
public Texture2D transparentTexture;
/// <summary>
/// Selects the screen that checkContainer draws. The arrow buttons step its underlying integer
/// value and wrap with numberOfContainer, so that arithmetic expects the enum values to run from 0
/// to numberOfContainer-1, with 0 being the splash that the arrows skip.
/// </summary>
public Containers choiceContainer;
/// <summary>
/// Computed once from the enum at field initialisation and used only as the upper bound for the
/// arrow wrap-around.
/// </summary>
[HideInInspector] private int numberOfContainer = System.Enum.GetValues(typeof(Containers)).Length;
[HideInInspector] public Vector2 scrollPositionAchiev;
[HideInInspector] public Vector2 scrollPositionStat;
[HideInInspector] public Vector2 scrollPositionShop;
[HideInInspector] public Vector2 scrollPositionOption;
[HideInInspector] public Vector2 scrollPositionRank;
/// <summary>
/// Recomputed on every OnGUI pass as tempClickValue times multiplier, so writing it anywhere else
/// lasts only until the next GUI event.
/// </summary>
[HideInInspector] public float clickValue;
[HideInInspector] public int multiplier = 1;
/// <summary>
/// True from the start of waitForsave until 0.2 s after InsertTimeStamp returns. While set, swipe
/// saving, the autosave countdown, the SAVE button and the reset YES button are all held back.
/// </summary>
[HideInInspector] public bool ifSaved = false;
/// <summary>
/// Spendable balance: purchases subtract from it, while generalCounterThisGame only grows and
/// drives the lifetime achievements. None of the three counters is written to PlayerPrefs; they
/// come from the server.
/// </summary>
public double generalCounter;
public double generalCounterThisGame;
public double totalClickOnEarth;
[HideInInspector] public System.DateTime startedDate;
[HideInInspector] public string startedDateString;
[HideInInspector] public int totalStuffOwned;
public double zombiePerSecond;
[HideInInspector] public bool resetBool;
[HideInInspector] public string resetString = "RESET";
[HideInInspector] public bool quitBool;
[HideInInspector] public string quitString = "QUIT";
/// <summary>
/// Set from ShopName.length in Awake and used as the bound for every per-item loop, so each shop
/// array must hold at least this many entries.
/// </summary>
[HideInInspector] public int nbrShop;
/// <summary>
/// The shop data is kept in parallel arrays indexed by item: name, base rate, rate multiplier, rate
/// addition, current price, starting price and owned count. Item y earns (ShopNameZPS[y] +
/// additionnerZPS[y]) * multiplierZPS[y] per unit owned.
/// </summary>
[HideInInspector] public UnityScript.Lang.Array ShopName = new UnityScript.Lang.Array();
[HideInInspector] public float[] ShopNameZPS;
[HideInInspector] public float[] multiplierZPS;
[HideInInspector] public float[] additionnerZPS;
[HideInInspector] public double[] ShopPrice;
[HideInInspector] public double[] ShopPriceInit;
[HideInInspector] public double[] ShopOwned;
/// <summary>
/// Achievement text lists are indexed like AchievBoolean: indices 0 to 6 are the tap tiers, 7 to 10
/// the offline-earning tiers, and the rest have empty names.
/// </summary>
[HideInInspector] public UnityScript.Lang.Array AchievName = new UnityScript.Lang.Array();
[HideInInspector] public UnityScript.Lang.Array AchievDescriptionBefore = new UnityScript.Lang.Array();
[HideInInspector] public UnityScript.Lang.Array AchievDescriptionAfter = new UnityScript.Lang.Array();
/// <summary>
/// Filled from the inspector and from PlayerPrefs. AchievsContent reads AchievBoolean[y] and
/// AchievTexture[y] for every achievement name, so both arrays need at least as many entries as
/// AchievName.
/// </summary>
public bool[] AchievBoolean;
public Texture[] AchievTexture;
[HideInInspector] public Texture[] ShopTexture;
/// <summary>
/// Zero means there is no save: PlayerPrefs.GetInt returns 0 for a missing key. Awake sets it to 1
/// on a first run, and it is persisted only by the next SavePlayerPrefs.
/// </summary>
[HideInInspector] public int firstLunching;
/// <summary>
/// oneOwnedZPSForEachStuff sums the per-unit rates of all items; totalOwnedZPSForEachStuff is the
/// real income per second, each rate times the owned count, rebuilt every production tick.
/// </summary>
[HideInInspector] public float oneOwnedZPSForEachStuff;
[HideInInspector] public float totalOwnedZPSForEachStuff;


//zombies ou humains qui bougent
private int nbrZombie = 60;
/// <summary>
/// Pools of sprite objects taken from by CallZombiePop and CallHumanToZombiePop; each pop activates
/// the first entry and removes it from the list.
/// </summary>
[HideInInspector] public List<GameObject> zombieGO = new List<GameObject>();
private int nbrHumanToZombie = 60;
[HideInInspector] public List<GameObject> humanToZombieGO = new List<GameObject>();
[HideInInspector] public int shopOwnedTotal;
/// <summary>
/// Base value of one tap, chosen by CheckAchievement from the highest tap achievement: 0.1 with
/// none, up to 100000 with all seven.
/// </summary>
public float tempClickValue = 0.1f;
/// <summary>
/// Taps since the last human-to-zombie burst; the burst coroutine sets it back to 0 as soon as it
/// starts.
/// </summary>
[HideInInspector] public int compteurClicker;

//pour geres les touches
[HideInInspector] public Touch touchShop;
[HideInInspector] public Touch touchStat;
[HideInInspector] public Touch touchAchiev;
[HideInInspector] public Touch touchOption;

//astuces affichees au demarrage
private string tipChoosed = "";
private string tip1 = "YOU CAN SWIPE FROM <color=#01559d>LEFT TO RIGHT</color> OR <color=#01559d>RIGHT TO LEFT</color> TO SAVE .";
private string tip2 = "IF YOU QUIT GAME <color=#01559d>WITHOUT SAVING</color>, YOU'LL LOOSE YOUR PROGRESSION .";
private string tip3 = "YOU CAN CHOOSE FROM <color=#01559d>5 TO 60 SECONDS</color> THE TIME BETWEEN 2 AUTOSAVE .";
private string tip4 = "<color=#01559d>ACHIEVEMENTS</color> ARE VERY IMPORTANTS ! UNLOCK THEM TO PRODUCE MORE FOOTBALL BALLS .";
private string tip5 = "WHEN <color=#01559d>GAME IS TURNED OFF</color>, YOU CONTINUE TO PRODUCE FOOTBALL BALLS IF YOUR CLICKER ACHIEVEMENT IS UNLOCKED .";
private string tip6 = "YOU THINK YOU ARE A GOOD FOOTBALL BALLS PRODUCER ? GO TO <color=#01559d>CHECK THE LEADERBOARD </color>.";
private string tip7 = "I KNOW YOU ARE PROUD OF YOU BUT YOUR <color=#01559d>TOTAL TAP ON THE FOOTBALL BALL</color> IS RIDICULOUS...";
private string tip8 = "HEY ! HOW ARE YOU TODAY ?";
private string tip9 = "FOOTBALL BALLS ARE MY FRIENDS !";
private string tip10 = "FOOTBALL FOREVER !";
private string tip11 = "I PLAY FOOTBALL EVERYDAY !";


//connection a mysql
public bool connectionEnabled = true; //variable pour ne pas permettre le jeu si le awake n'arrive pas a convertir en double checkTimeStampFromServer

/// <summary>
/// Server replies start as "-10", meaning no answer yet. CheckTimeStamp turns an empty or
/// unparsable timestamp into "-2", and the splash and AwakeServer test for both values.
/// </summary>
[HideInInspector] public string yFromServer = "-10";
[HideInInspector] public string checkTimeStampFromServer = "-10";
/// <summary>
/// Parsed elapsed time. LoadingCounters multiplies it by the per-second income, so it is handled as
/// seconds.
/// </summary>
[HideInInspector] public double checkTimeStampFromStringToDouble;
[HideInInspector] public string tempGeneralCounterFromServer = "-10";
[HideInInspector] public string tempGeneralCounterTotalFromServer = "-10";
[HideInInspector] public string tempTapOnEarthFromServer = "-10";
/// <summary>
/// Offline earnings already added to both counters; MainContainerF shows it for about ten seconds
/// after the main screen first appears.
/// </summary>
[HideInInspector] public double tempCalculDifferenceDuringAbsence;
[HideInInspector] public string[] tempValueFromServer;
/// <summary>
/// Set when the app is paused, so the matching resume reloads the scene.
/// </summary>
[HideInInspector] public bool canCheckFromPause;

//pour l'animation de loading
[HideInInspector] public string loadingText = "LOADING";
[HideInInspector] public string pointsString = "";

/// <summary>
/// Becomes true only when InsertTimeStamp gets the expected reply, and is cleared on a rejected
/// reply or on pause. Taps, swipes, production and autosave all wait on it.
/// </summary>
public bool letsPlay = false;

[HideInInspector] public bool rebootAfterClickSave = false;
/// <summary>
/// Autosave countdown in seconds; sliderValue is the period (5 to 60) it restarts from after every
/// save.
/// </summary>
[HideInInspector] public int compteurSave = 30;
[HideInInspector] public int sliderValue = 30;

[HideInInspector] public Texture2D titre;
/// <summary>
/// Guards LoadingAwake so the two sprite pools are built only on its first call.
/// </summary>
[HideInInspector] public bool loadingAwakeJustForBegining = true;
/// <summary>
/// True while the offline-earnings banner may show; WaitTimeForDisplayZombieEarned clears it after
/// ten seconds.
/// </summary>
[HideInInspector] public bool waitTimeForDisplay = true;
/// <summary>
/// Set for the whole reset sequence; SavePlayerPrefs does nothing and the options body is hidden
/// while it is true.
/// </summary>
[HideInInspector] public bool ifReset;

//sons
public AudioClip soundClick;
public AudioClip soundAwake;
public AudioClip soundAwake2;
public AudioClip soundSwipe;
public AudioClip soundBuy;
public AudioClip soundReset;
public AudioClip soundSave;








//VARIABLES POUR LE CLASSEMENT

public double tempSendToServerGeneralCounter;
public double tempSendToServerGeneralCounterThisGame;
public double generalCounterForRank;
public double generalCounterThisGameForRank;
public double totalClickOnEarthForRank;

/// <summary>
/// Each leaderboard list is padded to at least ten entries after loading, because RankContent reads
/// indices 0 to 9 directly.
/// </summary>
public UnityScript.Lang.Array tempValueForLeaderBoardGC = new UnityScript.Lang.Array();
public UnityScript.Lang.Array tempValueForLeaderBoardGCTG = new UnityScript.Lang.Array();
public UnityScript.Lang.Array tempValueForLeaderBoardTap = new UnityScript.Lang.Array();

[HideInInspector] public string[] tempValueForLeaderBoardPos;

public string totalNumberOfPLayers = "";
public string yourPositionForGeneralCounter = "";
public string yourPositionForGeneralCounterThisGame = "";
public string yourPositionForTotalClickOnEarth = "";

/// <summary>
/// Start and latest position of the touch being tracked by TouchSave, shared across frames.
/// </summary>
private Vector2 fp;
private Vector2 lp;

/// <summary>
/// Each of the five coroutines started by CheckLeaderBoard adds one when it ends. Update treats 5
/// or more on the rank screen as loaded and clears it after leaving that screen.
/// </summary>
public int waitForServer = 0;

/// <summary>
/// Lets WaitTimeForDisplayZombieEarnedPourAffichage keep starting display timers until the first
/// one ends and clears it.
/// </summary>
public bool boolForEarnedDisplay = true;

public bool leaderLoaded = false;

public string generalCounterForDisplayInLB = "";
public string generalCounterThisGameForDisplayInLB = "";

//pour containerF
private LTRect MainContainerFRect = new LTRect(0, 0, Screen.width, Screen.height);
private LTRect ShopContainerFRect = new LTRect(0, 0, Screen.width, Screen.height);
private LTRect AchievsContainerFRect = new LTRect(0, 0, Screen.width, Screen.height);
private LTRect StatsContainerFRect = new LTRect(0, 0, Screen.width, Screen.height);
private LTRect LeaderContainerFRect = new LTRect(0, 0, Screen.width, Screen.height);
private LTRect OptionsContainerFRect = new LTRect(0, 0, Screen.width, Screen.height);

public int shopOwnedTotalForDisplayAchiev;




/// <summary>
/// Registers this device with the backend; the reply is ignored, and AwakeServer waits for the
/// request before checking the timestamp.
/// </summary>
public IEnumerator InscriptionDevice() {
//on spécifie l'adresse de notre script PHP
WWWForm form = new WWWForm();
form.AddField("deviceId", SystemInfo.deviceUniqueIdentifier);
WWW www = new WWW("http://www.clicker-backend.example/Unity3D/soccer/inscriptionDevice.php", form);
yield return www;
}

public IEnumerator InsertTimeStamp() {
// Rounds to one decimal before sending: 123.456 becomes Math.Round(1234.56) = 1235, then 123.5.
// The rounded values are kept in fields that the leaderboard screen shows later.
tempSendToServerGeneralCounter = (Math.Round(generalCounter * 10)) / 10;
tempSendToServerGeneralCounterThisGame = (Math.Round(generalCounterThisGame * 10)) / 10;

//en premier on spécifie l'adresse de notre script PHP
WWWForm form = new WWWForm();
form.AddField("deviceId", SystemInfo.deviceUniqueIdentifier);
form.AddField("nbrZombie", tempSendToServerGeneralCounter.ToString());
form.AddField("nbrZombieTotal", tempSendToServerGeneralCounterThisGame.ToString());
form.AddField("tapOnEarth", totalClickOnEarth.ToString());
WWW www = new WWW("http://www.clicker-backend.example/Unity3D/soccer/insertTimeStamp.php", form);
yield return www;
yFromServer = www.text;
// Only the exact reply text "connectionEnabled" counts as success. Any other reply, including one
// after a save during play, stops play and returns the display to the splash.
if(yFromServer != "connectionEnabled")
	{   
	connectionEnabled = false;
	letsPlay = false;
	choiceContainer = Containers.Nothing0;
	}
else
	{
	connectionEnabled = true;
	letsPlay = true;
  }
}

/// <summary>
/// Asks the backend for this device's elapsed-time value and leaves it as text in
/// checkTimeStampFromServer, with the parsed number in checkTimeStampFromStringToDouble when it is
/// readable.
/// </summary>
public IEnumerator CheckTimeStamp() {
//on spécifie l'adresse de notre script PHP
WWWForm form = new WWWForm();
form.AddField("deviceId", SystemInfo.deviceUniqueIdentifier);
WWW www = new WWW("http://www.clicker-backend.example/Unity3D/soccer/checkTimeStamp.php", form);
yield return www;

checkTimeStampFromServer = www.text;


// An empty reply, which is also the text of a failed request, is mapped to the "-2" no-connection
// marker.
if (checkTimeStampFromServer == "")
    {
  checkTimeStampFromServer = "-2";
    }
  
  if(checkTimeStampFromServer != "-2" && checkTimeStampFromServer != "")
    {
  // A reply that is not a number is marked "-2", so AwakeServer skips loading counters and the
  // splash offers RETRY.
  if(!Double.TryParse(checkTimeStampFromServer, out checkTimeStampFromStringToDouble)) //reponse illisible : comme sans connexion
    checkTimeStampFromServer = "-2";
    }
  

}

/// <summary>
/// Loads the three counters from a '$'-separated reply, then adds offline earnings based on the
/// highest offline achievement. A short or unreadable reply clears connectionEnabled and stops
/// before anything is added.
/// </summary>
public IEnumerator LoadingCounters() {
//on spécifie l'adresse de notre script PHP
WWWForm form = new WWWForm();
form.AddField("deviceId", SystemInfo.deviceUniqueIdentifier);
WWW www = new WWW("http://www.clicker-backend.example/Unity3D/soccer/loadingCounters.php", form);
yield return www;

tempValueFromServer = www.text.Split('$');
// Fewer than three fields cannot fill the three counters, so the reply is handled like no
// connection.
if(tempValueFromServer.Length < 3) //reponse illisible : comme sans connexion
	{
	connectionEnabled = false;
	yield break;
	}
tempGeneralCounterFromServer = tempValueFromServer[0];
tempGeneralCounterTotalFromServer = tempValueFromServer[1];
tempTapOnEarthFromServer = tempValueFromServer[2];

// An empty field means the server has no value yet and is read as zero.
if (tempGeneralCounterFromServer == "")
    {
  tempGeneralCounterFromServer = "0.0";
    }
if (tempGeneralCounterTotalFromServer == "")
    {
  tempGeneralCounterTotalFromServer = "0.0";
    }
if (tempTapOnEarthFromServer == "")
    {
  tempTapOnEarthFromServer = "0.0";
    }

// TryParse writes directly into the live counters and sets the target to 0 when it fails. Because
// || stops at the first failure, any later counter keeps its previous value.
if(!Double.TryParse(tempGeneralCounterFromServer, out generalCounter) || !Double.TryParse(tempGeneralCounterTotalFromServer, out generalCounterThisGame) || !Double.TryParse(tempTapOnEarthFromServer, out totalClickOnEarth))
	{
	connectionEnabled = false;
	yield break;
	}

// Only the highest unlocked offline tier counts. For example, with 3600 s elapsed, 2 balls per
// second and only AchievBoolean[7] set, the bonus is 0.05 * 3600 * 2 = 360. Both values still hold
// what LoadPlayerPrefs restored, since production does not recompute income before letsPlay is
// set.
if(AchievBoolean[10])
	 tempCalculDifferenceDuringAbsence = 0.50f * ( checkTimeStampFromStringToDouble * totalOwnedZPSForEachStuff );  
  else if(AchievBoolean[9])
	tempCalculDifferenceDuringAbsence = 0.25f * ( checkTimeStampFromStringToDouble * totalOwnedZPSForEachStuff ); 
  else if(AchievBoolean[8])
	tempCalculDifferenceDuringAbsence = 0.1f * ( checkTimeStampFromStringToDouble * totalOwnedZPSForEachStuff ); 
  else if(AchievBoolean[7])
	tempCalculDifferenceDuringAbsence = 0.05f * ( checkTimeStampFromStringToDouble * totalOwnedZPSForEachStuff ); 
	else
	tempCalculDifferenceDuringAbsence = 0;
	
// Rounded through float, so very large bonuses keep only float precision.
tempCalculDifferenceDuringAbsence = Mathf.Round((float)tempCalculDifferenceDuringAbsence);

generalCounter = generalCounter + tempCalculDifferenceDuringAbsence  ;
generalCounterThisGame = generalCounterThisGame + tempCalculDifferenceDuringAbsence  ;
}


/// <summary>
/// Posts the current counters and reads three '$'-separated values into the rank fields, then adds
/// one to waitForServer.
/// </summary>
public IEnumerator LoadingCountersForRank() {
//on spécifie l'adresse de notre script PHP
WWWForm form = new WWWForm();
form.AddField("deviceId", SystemInfo.deviceUniqueIdentifier);
form.AddField("nbrZombie", generalCounter.ToString());
form.AddField("nbrZombieTotal", generalCounterThisGame.ToString());
form.AddField("tapOnEarth", totalClickOnEarth.ToString());
WWW www = new WWW("http://www.clicker-backend.example/Unity3D/soccer/loadLeaderBoard.php", form);
yield return www;

// When the reply has three fields or fewer, the temporary strings keep whatever an earlier request
// left in them.
tempValueFromServer = www.text.Split('$');
print("z = " + www.text);
if(tempValueFromServer.Length > 2) //sinon reponse illisible
	{
tempGeneralCounterFromServer = tempValueFromServer[0];
tempGeneralCounterTotalFromServer = tempValueFromServer[1];
tempTapOnEarthFromServer = tempValueFromServer[2];
	}

if (tempGeneralCounterFromServer == "")
    {
  tempGeneralCounterFromServer = "0.0";
    }
if (tempGeneralCounterTotalFromServer == "")
    {
  tempGeneralCounterTotalFromServer = "0.0";
    }
if (tempTapOnEarthFromServer == "")
    {
  tempTapOnEarthFromServer = "0.0";
    }


Double.TryParse(tempGeneralCounterFromServer, out generalCounterForRank);
Double.TryParse(tempGeneralCounterTotalFromServer, out generalCounterThisGameForRank);
Double.TryParse(tempTapOnEarthFromServer, out totalClickOnEarthForRank);

// Right after parsing, the rank fields are overwritten with this device's local counters, so the
// rank screen shows the local values.
generalCounterForRank = generalCounter ;
generalCounterThisGameForRank = generalCounterThisGame ;
totalClickOnEarthForRank = totalClickOnEarth ;

waitForServer ++;

}

/// <summary>
/// Loads the top-ten list for the spendable counter. The reply ends with '$', so splitting leaves
/// an empty last element, which is removed. For example, "a$b$c$" gives a, b, c, and seven "0"
/// entries are then added to reach ten.
/// </summary>
public IEnumerator LoadLeaderBoard() {
//on spécifie l'adresse de notre script PHP
WWWForm form = new WWWForm();
form.AddField("deviceId", SystemInfo.deviceUniqueIdentifier);
WWW www = new WWW("http://www.clicker-backend.example/Unity3D/soccer/loadLeaderBoard.php", form);
yield return www;

tempValueForLeaderBoardGC = new UnityScript.Lang.Array(www.text.Split('$'));
tempValueForLeaderBoardGC.RemoveAt(tempValueForLeaderBoardGC.length-1);
// Padding guarantees ten entries even for an empty reply: "" splits to one empty element, which is
// removed, and then ten "0" entries are added.
if(tempValueForLeaderBoardGC.length < 10)
{ 
  int numberOfEmptyStringToAdd = 10 - tempValueForLeaderBoardGC.length;
  for(int u = 0 ; u < numberOfEmptyStringToAdd ; u++)
  {
  tempValueForLeaderBoardGC.Add("0");
  }
} 

waitForServer ++;
}


/// <summary>
/// Same parsing and padding as LoadLeaderBoard, for the lifetime-total list that the rank screen
/// shows first.
/// </summary>
public IEnumerator LoadLeaderBoardTG() {
//on spécifie l'adresse de notre script PHP
WWWForm form = new WWWForm();
form.AddField("deviceId", SystemInfo.deviceUniqueIdentifier);
WWW www = new WWW("http://www.clicker-backend.example/Unity3D/soccer/loadLeaderBoardTG.php", form);
yield return www;

tempValueForLeaderBoardGCTG = new UnityScript.Lang.Array(www.text.Split('$'));
tempValueForLeaderBoardGCTG.RemoveAt(tempValueForLeaderBoardGCTG.length-1);
if(tempValueForLeaderBoardGCTG.length < 10)
{ 
  int numberOfEmptyStringToAdd = 10 - tempValueForLeaderBoardGCTG.length;
  for(int u = 0 ; u < numberOfEmptyStringToAdd ; u++)
  {
  tempValueForLeaderBoardGCTG.Add("0");
  }
} 

waitForServer ++;


}


/// <summary>
/// Same parsing and padding, for the tap-count list shown in the second rank block.
/// </summary>
public IEnumerator LoadLeaderBoardTap() {
//on spécifie l'adresse de notre script PHP
WWWForm form = new WWWForm();
form.AddField("deviceId", SystemInfo.deviceUniqueIdentifier);
WWW www = new WWW("http://www.clicker-backend.example/Unity3D/soccer/loadLeaderBoardTap.php", form);
yield return www;

tempValueForLeaderBoardTap = new UnityScript.Lang.Array(www.text.Split('$'));
tempValueForLeaderBoardTap.RemoveAt(tempValueForLeaderBoardTap.length-1);
if(tempValueForLeaderBoardTap.length < 10)
{ 
  int numberOfEmptyStringToAdd = 10 - tempValueForLeaderBoardTap.length;
  for(int u = 0 ; u < numberOfEmptyStringToAdd ; u++)
  {
  tempValueForLeaderBoardTap.Add("0");
  }
} 

waitForServer ++;


}


/// <summary>
/// Reads this device's three rank positions and the player count from a '$'-separated reply; with
/// four fields or fewer, the previous strings stay, initially empty.
/// </summary>
public IEnumerator LoadLeaderBoardPos() {
//on spécifie l'adresse de notre script PHP
WWWForm form = new WWWForm();
form.AddField("deviceId", SystemInfo.deviceUniqueIdentifier);
WWW www = new WWW("http://www.clicker-backend.example/Unity3D/soccer/loadLeaderBoardPos.php", form);
yield return www;


tempValueForLeaderBoardPos = www.text.Split('$');
if(tempValueForLeaderBoardPos.Length > 3) //sinon reponse illisible
	{
yourPositionForGeneralCounter = tempValueForLeaderBoardPos[0];
yourPositionForGeneralCounterThisGame = tempValueForLeaderBoardPos[1];
yourPositionForTotalClickOnEarth = tempValueForLeaderBoardPos[2];
totalNumberOfPLayers = tempValueForLeaderBoardPos[3];
	}


waitForServer ++;

}

/// <summary>
/// Asks the backend to delete this device's data. Only a transport error counts as failure; the
/// reply body is not checked.
/// </summary>
public IEnumerator ResetFromServer() {
//on spécifie l'adresse de notre script PHP
WWWForm form = new WWWForm();
form.AddField("deviceId", SystemInfo.deviceUniqueIdentifier);
WWW www = new WWW("http://www.clicker-backend.example/Unity3D/soccer/resetData.php", form);
yield return www;
ifReset = www.error == null; //le serveur n'a pas efface : pas de reset
}



/// <summary>
/// Runs the startup handshake in order: register, fetch elapsed time, and only when that time is
/// usable, load counters and then confirm with InsertTimeStamp. If the timestamp step fails,
/// letsPlay stays false and the splash shows NO CONNECTION.
/// </summary>
public IEnumerator AwakeServer() {

yield return StartCoroutine( InscriptionDevice());
yield return StartCoroutine( CheckTimeStamp());

// Both "-2" (failed or unreadable) and "-10" (no reply stored) stop the chain here, so counters
// are never loaded without a usable elapsed time.
if( checkTimeStampFromServer != "-2" && checkTimeStampFromServer != "-10" )
	{
	yield return StartCoroutine( LoadingCounters());
	if(connectionEnabled) //sinon on n'ecrase pas les compteurs du serveur
	yield return StartCoroutine( InsertTimeStamp());
    }

audio.PlayOneShot(soundAwake);
}











//*********************   DEBUT DES FCTS                             ******* INSTANT A       ************** T E M P S   G E N E R A L   ***********
public void Awake ()
{

//on affiche a 60 frame/second
Application.targetFrameRate = 60;

//Variables a zero
generalCounter = 0;
// The counters start at zero here and are filled only by LoadingCounters, because PlayerPrefs does
// not store them.
generalCounterThisGame = 0;
totalClickOnEarth = 0;
checkTimeStampFromServer = "-10";

//choix de la couleur de fond
int couleur = UnityEngine.Random.Range(0,3);

// Random.Range with int arguments excludes the maximum, so couleur is 0, 1 or 2 and each picks one
// of three background colours.
if(couleur == 0)
	camera.backgroundColor = new Color32(1,164,81,255);
else if(couleur == 1)
	camera.backgroundColor = new Color32(255,230,0,255);
else if(couleur == 2)
	camera.backgroundColor = new Color32(1,85,157,255);

//init du slider
sliderValue = 30;

//suppose que la connexion a la db est bonne
connectionEnabled = true;


// The sound plays at once, while the server handshake started later plays soundAwake when it
// finishes.
audio.PlayOneShot(soundAwake2);

// Gives 0 to 11. Index 0 leaves the tip empty and 1 to 11 map to tip1 to tip11.
int tipRandom = UnityEngine.Random.Range(0, 12);


// The tip texts are constants and are only read here.
if(tipRandom == 0)
 tipChoosed = "";
else if(tipRandom == 1)
 tipChoosed = tip1;
else if(tipRandom == 2)
 tipChoosed = tip2;
else if(tipRandom == 3)
 tipChoosed = tip3;
else if(tipRandom == 4)
 tipChoosed = tip4;
else if(tipRandom == 5)
 tipChoosed = tip5;
else if(tipRandom == 6)
 tipChoosed = tip6;
else if(tipRandom == 7)
 tipChoosed = tip7;
else if(tipRandom == 8)
 tipChoosed = tip8;
else if(tipRandom == 9)
 tipChoosed = tip9;
else if(tipRandom == 10)
 tipChoosed = tip10;
else if(tipRandom == 11)
 tipChoosed = tip11;


//variables du shop
ShopName.Add("FOOTBALL BALLS",
			"WHISTLE",
			"YELLOW CARD",
			"RED CARD",
			"REFEREE",
			"FOOTBALL PITCH",
			"STUD",
			"FOOTBALL PLAYER",
			"FINAL CUP");

// Base per-unit rates; index y matches the y-th name added to ShopName above.
ShopNameZPS = new float[9] ;
ShopNameZPS[0] = 0.1f;
ShopNameZPS[1] = 0.5f;
ShopNameZPS[2] = 1;
ShopNameZPS[3] = 2;
ShopNameZPS[4] = 5;
ShopNameZPS[5] = 10;
ShopNameZPS[6] = 25;
ShopNameZPS[7] = 50;
ShopNameZPS[8] = 100;


// Multiplier 1 and addition 0 keep each rate at its base: for item 1, (0.5 + 0) * 1 = 0.5 per
// second per unit. LoadPlayerPrefs overwrites both arrays from saved values.
multiplierZPS = new float[9] ;
multiplierZPS[0] = 1;
multiplierZPS[1] = 1;
multiplierZPS[2] = 1;
multiplierZPS[3] = 1;
multiplierZPS[4] = 1;
multiplierZPS[5] = 1;
multiplierZPS[6] = 1;
multiplierZPS[7] = 1;
multiplierZPS[8] = 1;


additionnerZPS = new float[9] ;
additionnerZPS[0] = 0;
additionnerZPS[1] = 0;
additionnerZPS[2] = 0;
additionnerZPS[3] = 0;
additionnerZPS[4] = 0;
additionnerZPS[5] = 0;
additionnerZPS[6] = 0;
additionnerZPS[7] = 0;
additionnerZPS[8] = 0;

// Current prices start equal to ShopPriceInit. A purchase recomputes the price from ShopPriceInit,
// so these starting values stay the base of the price curve.
ShopPrice = new double[9] ;
ShopPrice[0] = 5;
ShopPrice[1] = 100;
ShopPrice[2] = 500;
ShopPrice[3] = 3000;
ShopPrice[4] = 10000;
ShopPrice[5] = 80000;
ShopPrice[6] = 400000;
ShopPrice[7] = 1500000;
ShopPrice[8] = 9999999;

ShopPriceInit = new double[9] ;
ShopPriceInit[0] = 5;
ShopPriceInit[1] = 100;
ShopPriceInit[2] = 500;
ShopPriceInit[3] = 3000;
ShopPriceInit[4] = 10000;
ShopPriceInit[5] = 80000;
ShopPriceInit[6] = 400000;
ShopPriceInit[7] = 1500000;
ShopPriceInit[8] = 9999999;

// Owned counts are doubles because they are saved and loaded as formatted text and multiplied into
// double counters.
ShopOwned = new double[9] ;
ShopOwned[0] = 0;
ShopOwned[1] = 0;
ShopOwned[2] = 0;
ShopOwned[3] = 0;
ShopOwned[4] = 0;
ShopOwned[5] = 0;
ShopOwned[6] = 0;
ShopOwned[7] = 0;
ShopOwned[8] = 0;

// Nineteen names are added, the last eight empty. The achievement screen loops over all of them,
// which sets the minimum size of AchievBoolean and AchievTexture.
AchievName.Add("football ball 1",
				"football ball 2",
				"football ball 3",
				"football ball 4",
				"football ball 5",
				"football ball 6",
				"football ball 7",
				"clicker better",
				"clicker faster",
				"clicker stronger",
				"clicker master",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"");

// Each "before" line states the unlock condition and reward for the same index that
// CheckAchievement tests.
AchievDescriptionBefore.Add("Tap 100 times on the football ball\nand FBPT will be 0.2",
				"Tap 500 times on the football ball\nand FBPT will be 1",
				"Tap 1,000 times on the football ball\nand FBPT will be 5",
				"Tap 5,000 times on the football ball\nand FBPT will be 100",
				"Tap 20,000 times on the football ball\nand FBPT will be 1,000",
				"Tap 100,000 times on the football ball\nand FBPT will be 10,000",
				"Tap 1,000,000 times on the football ball\nand FBPT will be 100,000",
				"Reach a total number of football balls of 1,000\nto produce football balls automatically\nwhen the game is turned off.\nYou will earn 5% of your total FBPS",
				"Reach a total number of football balls of 1,000,000\nto produce football balls automatically\nwhen the game is turned off.\nYou will earn 10% of your total FBPS",
				"Reach a total number of football balls of 1,000,000,000\nto produce football balls automatically\nwhen the game is turned off.\nYou will earn 25% of your total FBPS",
				"Reach a total number of football balls of 100,000,000,000\nto produce football balls automatically\nwhen the game is turned off.\nYou will earn 50% of your total FBPS",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"");

// Shown instead of the "before" text once the matching AchievBoolean entry is true.
AchievDescriptionAfter.Add("Production of football balls per tap\nis now 0.2",
				"Production of football balls per tap\nis now 1",
				"Production of football balls per tap\nis now 5",
				"Production of football balls per tap\nis now 100",
				"Production of football balls per tap\nis now 1,000",
				"Production of football balls per tap\nis now 10,000",
				"Production of football balls per tap\nis now 100,000",
				"Your stuff continues to produce\nfootball balls when the game is turned off.\nYou will earn 5% of your total FBPS",
				"Your stuff continues to produce\nfootball balls when the game is turned off.\nYou will earn 10% of your total FBPS",
				"Your stuff continues to produce\nfootball balls when the game is turned off.\nYou will earn 25% of your total FBPS",
				"Your stuff continues to produce\nfootball balls when the game is turned off.\nYou will earn 50% of your total FBPS",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"");

// ShopName.Add received nine names, so nbrShop is 9. It must equal the size of every shop array
// allocated above.
nbrShop = ShopName.length ;

//initialise les variables pour StatPanel
scrollPositionAchiev = Vector2.zero;
scrollPositionStat = Vector2.zero;
scrollPositionShop = Vector2.zero;
scrollPositionOption = Vector2.zero;
scrollPositionRank = Vector2.zero;



//initialise save ou pas avec valeurs
firstLunching = PlayerPrefs.GetInt("firstLunchingPref");



// Loading has to come after the arrays are allocated, since it writes into them by index, and
// before AwakeServer, whose offline bonus reads the restored achievements and income.
if (firstLunching != 0 )
LoadPlayerPrefs();

//*********************** appel des coroutine au debut de game **********


StartCoroutine( LoadingTextEffect() );  //Met A JOUR le LOADING...
// The coroutine runs until its first network wait and then returns, so Awake continues with the
// per-second loops while the handshake is pending.
StartCoroutine( AwakeServer() );




//permet de produire ZPS en local
StartCoroutine( EverySecond()); //appelle une fonction toute les secondes
// Lets the offline-earnings banner start its ten-second timer once the main screen is reached.
boolForEarnedDisplay = true;
StartCoroutine( WaitTimeForDisplayZombieEarnedPourAffichage() );
StartCoroutine( Autosave() ); //sauvegarde automatique des valeurs



// First run, where no save was loaded: record the start date. The 1 written to firstLunching
// reaches PlayerPrefs only with the first save.
if (firstLunching == 0 )
 	{
	startedDate = System.DateTime.Now;
	startedDateString = startedDate.ToString("F");
	firstLunching = 1;
 	}

}//**** FIN DE Awake()                     -------------------------------------

//   !!!!!!!!!!!!!!!!!!!!!!!     FONCTIONS LANCEES EN PERMANENCE   !!!!!!!!!!!!!!!!!!!!!!!!!!
//*********************************  LOADING DE PREMIER AFFICHAGE   **********************************
public void LoadingAwake()
{
	
//appel de la création des zombies de départ qu'une fois
	if(loadingAwakeJustForBegining)
		{
		// LoadingAwake is called from NothingContainerF on every GUI pass while letsPlay is true,
		// so this flag limits pool creation to the first call. Switching to Main1 right after
		// stops further calls.
		CallZombieInit();
		CallHumanToZombieInit();
		loadingAwakeJustForBegining = false;
		}

//se met sur le choiceContainer niveau un au premier lancement
	choiceContainer = Containers.Main1;

//met en place les boutons du haut
  DisplayButton();
}

//*********************** SAUVEGARDE    *************************
public void TouchSave()
{

   // Swipes save only while letsPlay is true and no save is running; Update checks both before
   // calling this.
   Touch[] touches = Input.touches;
   for (int i = 0, len = touches.Length; i < len; i++)
		{
		// The guard holds for two countdown steps after any save. With sliderValue 30, the counter
		// restarts at 30, and 30 and 29 both fail "< 29", so swipes are ignored, and not even
		// tracked, until it reaches 28.
		if(compteurSave < (sliderValue -1)) //empeche de resave si auto save pret à sauvegarder
		  {
  		if (touches[i].phase == TouchPhase.Began) 
  			{
  			// trace les positions de depart et fin
  			fp = touches[i].position;
  			lp = touches[i].position;
  			}
  		if (touches[i].phase == TouchPhase.Moved) 
  			{
  			lp = touches[i].position;
  			}
  		if (touches[i].phase == TouchPhase.Ended) 
  			{

          // A save needs the finger to end more than Grid.Unit(11) away horizontally in either
          // direction, with vertical drift under Grid.Unit(4). Both directions do the same thing.
          if((fp.x - lp.x) > Grid.Unit (11)) //swipe droite
    			 {
            if((fp.y - lp.y) < Grid.Unit(4) && (fp.y - lp.y) > -Grid.Unit(4) ) //controle l'amplitude en Y pour ne pas sauvegarder sur autre chose qu'un vrai swipe
               {
                SavePlayerPrefs();
                // Restarting the countdown keeps autosave from firing soon after a manual save.
                compteurSave = sliderValue;
               }
  			 }
  			else if((fp.x - lp.x) < -Grid.Unit (11)) //swipe gauche
  			 {
            if((fp.y - lp.y) < Grid.Unit(4) && (fp.y - lp.y) > -Grid.Unit(4) ) //controle l'amplitude en Y pour ne pas sauvegarder sur autre chose qu'un vrai swipe
               {
                SavePlayerPrefs();
                compteurSave = sliderValue;
               }
  			 }
  			}
  		}
  		}

}

//*********************** VERIFIE POUR CHAQUE FRAMES    *************************
public void Update()
{

// The leaderboard counts as loaded only after all five requests have reported back and the rank
// screen is still showing.
if(waitForServer >= 5 && choiceContainer == Containers.Rank6)
    {
    leaderLoaded = true;
    }
else
    {
    leaderLoaded = false;
    }

// Leaving the rank screen clears the count, so the next visit waits for a new set of five replies.
if(waitForServer >= 5 && choiceContainer != Containers.Rank6)
    {
    waitForServer = 0;
    }




//teste les touches en chaque frames
if(letsPlay)//empeche de cliquer avant qu'on puisse vraiment cliquer
  { 
   // Swipe saving waits for play to start and is skipped while a save is running.
   if(!ifSaved)//la sauvegarde est désactivé parfois
    {
   TouchSave();
   }
  }


  // The numbers 0 to 4 are the drag ids that StatContent, AchievsContent, ShopContent,
  // OptionContent and RankContent pass to BeginScrollView, so each view keeps its own drag state.
  scrollPositionStat = GUIDrag.Update(scrollPositionStat, 0);
	scrollPositionAchiev = GUIDrag.Update(scrollPositionAchiev, 1);
	scrollPositionShop = GUIDrag.Update(scrollPositionShop, 2);
  scrollPositionOption = GUIDrag.Update(scrollPositionOption, 3);
  scrollPositionRank = GUIDrag.Update(scrollPositionRank, 4);



//a chaque frame  : resetMultiplier(); //permet de régler la valeur quand meme sur tap!

 resetMultiplier();
 // Checked every frame, so the next scene loads on the first frame the counter passes the limit.
 LoadingNextScene();

}


/// <summary>
/// Spawns walking sprites over about one second, in proportion to income. The loop runs until the
/// counter reaches producteur: for 2.5 that is 3 spawns 0.4 s apart, or 1.2 s, so spawners started
/// on consecutive ticks can overlap.
/// </summary>
public IEnumerator Test()
{
//donne la valeur de zombi que l'on va voir apparaitre à l'ecran
float producteur = Grid.AffineFunc(totalOwnedZPSForEachStuff,1,50,1,1000);
float sec = 1;


  // No sprites appear while income is below one ball per second.
  if(totalOwnedZPSForEachStuff >= 1)  //si on a suffisament de zps on affiche les zombi
    {
    for(int fff = 0 ; fff < producteur ; fff++)
      {
        CallZombiePop();
        yield return new WaitForSeconds(sec / producteur); //delai entre chaque zombie
      }
    }
  
  
}

/// <summary>
/// Shows the offline banner for ten seconds. Clearing boolForEarnedDisplay stops the launcher from
/// starting more timers.
/// </summary>
public IEnumerator WaitTimeForDisplayZombieEarned() //Arrete apres 10 sec l'affichage des zombies gagnés 
{
waitTimeForDisplay = true;
yield return new WaitForSeconds(10);
waitTimeForDisplay = false;
boolForEarnedDisplay = false;
}

//ENVOIE LES DONNEES AU SERVEUR ET RECUPERE LES INFOS DE LEADERBOARD

public void CheckLeaderBoard()
{
// The five requests run at the same time and can finish in any order; each one adds to
// waitForServer when it ends.
StartCoroutine( LoadLeaderBoard());
StartCoroutine( LoadLeaderBoardTG());
StartCoroutine( LoadLeaderBoardTap());
StartCoroutine( LoadingCountersForRank());
StartCoroutine( LoadLeaderBoardPos());



// These display strings are copied at once from the values rounded by the last InsertTimeStamp,
// not from the leaderboard replies.
generalCounterForDisplayInLB =  tempSendToServerGeneralCounter.ToString();
generalCounterThisGameForDisplayInLB =  tempSendToServerGeneralCounterThisGame.ToString();

}



//VERIFIE SANS ARRET LES ACHIEVEMENTS
public IEnumerator CheckAchievement()
{


// Runs once per second from when play starts. It recomputes the achievement flags from the
// counters and then sets the tap value from them.
while(true) //boucle infinie pr checker les achievements
	{
	yield return new WaitForSeconds(1) ;

	// Counts all owned items across the shop for display; each partial sum is cast to int.
	shopOwnedTotalForDisplayAchiev = 0;
	for(int ii = 0 ; ii < nbrShop ; ii++)
		{
		//met dans shopOwnedTotalForDisplayAchiev le nombre de stuff owned (pour affichage uniquement)
		shopOwnedTotalForDisplayAchiev = (int)(shopOwnedTotalForDisplayAchiev + ShopOwned[ii]);
		}
	
	
	// The tiers build on each other: 2,000,000 lifetime balls sets flags 8 and 7. The flags are
	// cleared only when the total is below 1000, so flags restored from a save that are above the
	// current tier are kept.
	if(generalCounterThisGame >= 100000000000)
		{
		AchievBoolean[10] = true;
		AchievBoolean[9] = true;
		AchievBoolean[8] = true;
		AchievBoolean[7] = true;
		}
	else if(generalCounterThisGame >= 1000000000)
		{
		AchievBoolean[9] = true;
		AchievBoolean[8] = true;
		AchievBoolean[7] = true;
		}
	else if(generalCounterThisGame >= 1000000)
		{
		AchievBoolean[8] = true;
		AchievBoolean[7] = true;
		}
	else if(generalCounterThisGame >= 1000)
		{
		AchievBoolean[7] = true;
		}
	else
		{
		AchievBoolean[10] = false;
		AchievBoolean[9] = false;
		AchievBoolean[8] = false;
		AchievBoolean[7] = false;
		}
		
	// The tap tiers follow the same pattern: 6000 taps sets flags 3, 2, 1 and 0, and every tap
	// flag is cleared below 100 taps.
	if(totalClickOnEarth >= 1000000)
		{
		AchievBoolean[6] = true;
		AchievBoolean[5] = true;
		AchievBoolean[4] = true;
		AchievBoolean[3] = true;
		AchievBoolean[2] = true;
		AchievBoolean[1] = true;
		AchievBoolean[0] = true;
		}
	else if(totalClickOnEarth >= 100000)
		{
		AchievBoolean[5] = true;
		AchievBoolean[4] = true;
		AchievBoolean[3] = true;
		AchievBoolean[2] = true;
		AchievBoolean[1] = true;
		AchievBoolean[0] = true;
		}
	else if(totalClickOnEarth >= 20000)
		{
		AchievBoolean[4] = true;
		AchievBoolean[3] = true;
		AchievBoolean[2] = true;
		AchievBoolean[1] = true;
		AchievBoolean[0] = true;

		}
	else if(totalClickOnEarth >= 5000)
		{
		AchievBoolean[3] = true;
		AchievBoolean[2] = true;
		AchievBoolean[1] = true;
		AchievBoolean[0] = true;
		}
	else if(totalClickOnEarth >= 1000)
		{
		AchievBoolean[2] = true;
		AchievBoolean[1] = true;
		AchievBoolean[0] = true;
		}
	else if(totalClickOnEarth >= 500)
		{
		AchievBoolean[1] = true;
		AchievBoolean[0] = true;
		}
	else if(totalClickOnEarth >= 100)
		{
		AchievBoolean[0] = true;
		}
	else
		{
		AchievBoolean[6] = false;
		AchievBoolean[5] = false;
		AchievBoolean[4] = false;
		AchievBoolean[3] = false;
		AchievBoolean[2] = false;
		AchievBoolean[1] = false;
		AchievBoolean[0] = false;
		}

	
	// The highest tap flag sets the tap value, matching the "after" texts: flag 3 gives 100 per
	// tap, and no flag gives 0.1.
	if(AchievBoolean[6])
		tempClickValue = 100000;
	else if(AchievBoolean[5])
		tempClickValue = 10000;
	else if(AchievBoolean[4])
		tempClickValue = 1000;
	else if(AchievBoolean[3])
		tempClickValue = 100; 
	else if(AchievBoolean[2])
		tempClickValue = 5;
	else if(AchievBoolean[1])
		tempClickValue = 1;
	else if(AchievBoolean[0])
		tempClickValue = 0.2f;
	else
		tempClickValue = 0.1f;

	}


}

/// <summary>
/// Each second on the main screen while boolForEarnedDisplay is still set starts another ten-second
/// timer. Several timers overlap, and the banner ends when the first one finishes, about ten
/// seconds after the main screen first shows.
/// </summary>
public IEnumerator WaitTimeForDisplayZombieEarnedPourAffichage() //lance l'affichage des zombies gagnés sur la page principale
{
while(true)
	{
	yield return new WaitForSeconds(1);
	if(choiceContainer == Containers.Main1 && boolForEarnedDisplay)
  		{
		StartCoroutine( WaitTimeForDisplayZombieEarned());
		}
	else
		{
		yield return null;
		}
	}
}

/// <summary>
/// Production starts one second after Awake and runs only while letsPlay is true; otherwise the
/// loop checks again next second.
/// </summary>
public IEnumerator EverySecond() //appelle toute les secondes le calcul des zombi recu
{

while(true)
	{
	yield return new WaitForSeconds(1);
	if(letsPlay)//empeche de cliquer avant qu'on puisse vraiment cliquer
  		{
		ProductionOfZombiesPerSec();
		}
	else
		{
		yield return null;
		}
	}
}

//Met A JOUR le LOADING...
public IEnumerator LoadingTextEffect()
{
	// Setting k to -1 at the last step makes the loop restart at 0, so it never ends. The visible
	// text cycles ".", "..", "..." and then "", changing every half second; the fourth dot is
	// cleared in the same step it is added.
	for(int k =0 ; k < 4 ; k++)
	{
		yield return new WaitForSeconds(0.5f);
		pointsString += ".";
		if(k == 3)
		{
		k = -1;
		pointsString = "";
		}
	}
}



//ENVOIE DES CLICKS OU ZOMBI (RAND :D)
public void ProductionOfZombiesPerSec()
{
// Income is recomputed first, so items bought during the last second already count in this tick.
// The same amount goes to the spendable and the lifetime counters.
ZombiePerSecondForTotalZPS();   
generalCounter = generalCounter + zombiePerSecond + totalOwnedZPSForEachStuff;
generalCounterThisGame = generalCounterThisGame + zombiePerSecond + totalOwnedZPSForEachStuff ;
StartCoroutine(Test());
}


// FONCTIONS POUR LE CALCUL DU ZPS (zombies par sec)
public void ZombiePerSecondForTotalZPS()
{
  // Both sums are rebuilt from zero each time, so they always follow the current arrays.
  oneOwnedZPSForEachStuff = 0;
  totalOwnedZPSForEachStuff = 0;
  
  for (int x = 0 ; x < nbrShop ; x++)
    {
    oneOwnedZPSForEachStuff += GetZPSByStuff(x);
    totalOwnedZPSForEachStuff += GetZPSByIndex(x);
    }
}


/// <summary>
/// Rate of one unit of item _index. For item 1 with base 0.5, addition 0 and multiplier 1, this is
/// 0.5.
/// </summary>
public float GetZPSByStuff(int _index)
{
return (ShopNameZPS[_index] + additionnerZPS[_index]) * multiplierZPS[_index];
}

/// <summary>
/// Rate of every unit owned of item _index: with 4 units of item 1 this is 4 * 0.5 = 2. The double
/// product is narrowed to float.
/// </summary>
public float GetZPSByIndex(int _index)
{
return (float)(ShopOwned[_index] * ((ShopNameZPS[_index] + additionnerZPS[_index]) * multiplierZPS[_index]));
}



//*********************** AUTO SAUVEGARDE    *************************
public IEnumerator Autosave()
{
// The countdown goes down one per second only while playing and not saving; otherwise the loop
// waits one frame and checks again. A new sliderValue takes effect the next time the countdown
// restarts.
compteurSave = sliderValue;
while(true)
{
if(letsPlay && !ifSaved) 
  {
  yield return new WaitForSeconds(1);
  compteurSave = compteurSave - 1;
  if(compteurSave == 0)
  	{
  	SavePlayerPrefs();
  	compteurSave = sliderValue;
  	}
  }
else
  {
    yield return null;
  }

}
}


//*********************** METS DANS PLAYERPREFS (save)   *****************************
public void SavePlayerPrefs()
{
// While a reset is running nothing is written and no InsertTimeStamp post is started, so no
// counter upload overlaps the reset request.
if(!ifReset)
	{
	// Saves settings, shop state and achievement flags only. The counters are held by the server
	// through the post that waitForsave starts.
	PlayerPrefs.SetInt("firstLunchingPref",firstLunching);
	PlayerPrefs.SetFloat("totalOwnedZPSForEachStuffPref",totalOwnedZPSForEachStuff);
	PlayerPrefs.SetFloat("clickValuePref",clickValue);
	PlayerPrefs.SetFloat("tempClickValuePref",tempClickValue);
	PlayerPrefs.SetInt("shopOwnedTotalPref",shopOwnedTotal);
	PlayerPrefs.SetString("startedDatePref",startedDateString);
	PlayerPrefs.SetInt("sliderValuePref",sliderValue);

	for(int y = 0 ; y < nbrShop ; y++)
		{
		PlayerPrefs.SetString("ownedArray" + y, ShopOwned[y].ToString("N2"));
		PlayerPrefs.SetString("priceArray" + y, ShopPrice[y].ToString("N2"));
		PlayerPrefs.SetFloat("multiplierZPSValue" + y , multiplierZPS[y]);
		PlayerPrefs.SetFloat("additionnerZPSValue" + y , additionnerZPS[y]);
		}
		for(int achiev = 0 ; achiev < AchievBoolean.Length ; achiev++)
			{
			// One key per achievement index. LoadPlayerPrefs reads the same keys back up to
			// AchievBoolean.Length, so the array length must stay the same between saving and
			// loading.
			PlayerPrefsX.SetBool("AchievBooleanPref" + achiev , AchievBoolean[achiev]);
			}


		// The server post and the save banner run as a coroutine, so this method returns at once.
		StartCoroutine(waitForsave()); //correction du bug savePlayerPref()
	}
}

public IEnumerator waitForsave()
{
	// Set before the request and cleared 0.2 s after it returns, so the banner and the save blocks
	// cover the whole round trip.
	ifSaved = true;
	yield return StartCoroutine(InsertTimeStamp()); //envoie les donner a mysql aussi !!
	audio.PlayOneShot(soundSave);
 	yield return new WaitForSeconds(0.2f);
	ifSaved = false;
}

//*********************** PERMET DE LOADER LES VALEURS DE LA PlayerPrefs (load)   *****************************
public void LoadPlayerPrefs()
{


	// The keys mirror SavePlayerPrefs. A missing float key reads as 0, which would zero a
	// multiplier, but this runs only when firstLunchingPref, written together with the other keys,
	// is non-zero.
	firstLunching = PlayerPrefs.GetInt("firstLunchingPref");
	totalOwnedZPSForEachStuff = PlayerPrefs.GetFloat("totalOwnedZPSForEachStuffPref");
	clickValue = PlayerPrefs.GetFloat("clickValuePref");
	tempClickValue = PlayerPrefs.GetFloat("tempClickValuePref");
	shopOwnedTotal = PlayerPrefs.GetInt("shopOwnedTotalPref");
	startedDateString = PlayerPrefs.GetString("startedDatePref");
	sliderValue = PlayerPrefs.GetInt("sliderValuePref");







	for(int x = 0 ; x < nbrShop ; x++)
		{

		// Prices and owned counts come back as the "N2" text written at save time, so they keep
		// two decimals.
		string owned = PlayerPrefs.GetString("ownedArray" + x); if (owned == "") owned = "0"; //cible string nulle et transforme en "0" pour eviter le bug a la conversion from string to double
		ShopOwned[x] = Convert.ToDouble(owned);
		string price = PlayerPrefs.GetString("priceArray" + x); if (price == "") price = "0"; //cible string nulle et transforme en "0" pour eviter le bug a la conversion from string to double
		ShopPrice[x] = Convert.ToDouble(price);
		multiplierZPS[x] = PlayerPrefs.GetFloat("multiplierZPSValue" + x);
		additionnerZPS[x] = PlayerPrefs.GetFloat("additionnerZPSValue" + x);
		}
		// Restores the flags that LoadingCounters uses for the offline bonus before
		// CheckAchievement starts recomputing them.
		for(int i = 0 ; i < AchievBoolean.Length ; i++)
			{
			AchievBoolean[i] = PlayerPrefsX.GetBool("AchievBooleanPref" + i);
			}


}

//*********************** PERMET DE RESET LA VALEUR MULTIPLIER A 1 PERMANENTE !!   *****************************
public void resetMultiplier()
{
	if (multiplier < 1) multiplier = 1;
}
//   II!II!II!II!II!II!II!II!II!II!II     FONCTIONS EN LIENS AVEC ON GUI      II!II!II!II!II!II!II!II!II!II!II
//*********************** Fonction pour CHOIX CONTAINER   *************************
public void OnGUI() 
{

// The active screen is drawn first, so the arrow buttons and the save and reset banners drawn
// after it appear on top.
General();  // met les ligne derriere les MenuF
GUI.depth = 100000; //evite que les trucs passe devant l'écran d'accueil de démarrage

// For example, tempClickValue 5 with multiplier 1 gives 5 per tap; resetMultiplier keeps the
// multiplier at 1 or more.
clickValue = tempClickValue * multiplier; //clickValue prend la valeur de base (ici tempClickValue) = 1 et est multiplé (ici par multiplier)

// The splash hides the arrows, so nothing else can be reached before play starts.
if( choiceContainer != Containers.Nothing0 )
  {

  DisplayButton(); //affiche les boutons

  }
   //il fatu que l'on laisse la partie principale associé à son appuie sur le bouton derriere les fonctions 
    //pour que ça fonctionne :)

IfSaved(); //affiche en permanance SAVE IN PROGRESS SI quelque chose cree une sauvegarde
IfReset(); //affiche en permanance RESET IN PROGRESS SI c'est le moment de reset

}//                                                                                 ---------

/// <summary>
/// Draws a grey banner under the top bar while a save is running.
/// </summary>
public void IfSaved()
{

GUI.skin = skinEarthBtn;
skinEarthBtn.label.fontSize = (int)Grid.Unit(0.8f);

       if(ifSaved)
        {
       GUI.DrawTexture(new Rect(Grid.Unit(0),Grid.Unit(2.2f),Grid.Unit(20),Grid.Unit(2)),greyTexture);
       Grid.LabelString (1.5f, 2.6f, 17, 5, "SAVE IN PROGRESS...DON'T QUIT");
        }

}

/// <summary>
/// Draws a red banner while a reset is running, using the same place and skin as the save banner.
/// </summary>
public void IfReset()
{

GUI.skin = skinEarthBtn;
skinEarthBtn.label.fontSize = (int)Grid.Unit(0.8f);

       if(ifReset)
        {
       GUI.DrawTexture(new Rect(Grid.Unit(0),Grid.Unit(2.2f),Grid.Unit(20),Grid.Unit(2)),redTexture);
       Grid.LabelString (1.5f, 2.6f, 17, 5, "RESET IN PROGRESS...DON'T QUIT");
        }

}

public void General()
{

// Draws the active screen before the divider lines, so the lines appear over it.
checkContainer(); //verifier la variable choiceContainer
// The top bar lines appear only once play has started.
if(letsPlay) //plus de ligne si tut pas fait
 {
  GUI.DrawTexture(new Rect(Grid.Unit(0), Grid.Unit(2), Grid.Unit(20),Grid.Unit(1)/5),whiteTexture);
  GUI.DrawTexture(new Rect(Grid.Unit(1.5f),Grid.Unit(0),Grid.Unit(1)/5,Grid.Unit(2)),whiteTexture);
  GUI.DrawTexture(new Rect(Grid.Unit(18.3f),Grid.Unit(0),Grid.Unit(1)/5,Grid.Unit(2)),whiteTexture);
 }

}


/// <summary>
/// Draws the two arrows that cycle screens, starts leaderboard loading when the rank screen is
/// entered, and starts the slide-in animation for every screen group.
/// </summary>
public void DisplayButton() //les boutons qui permettent d'aller a droite ou à gauche
{

  GUI.skin = skinButtons;
  skinButtons.button.fontSize = (int)Grid.Unit(3);
  
    if(Grid.ButtonString( 0, 0, 1.5f, 2, "<"))
	{
      audio.PlayOneShot(soundSwipe);
      // Stepping down onto value 0, the splash, wraps to the last value, numberOfContainer-1, so
      // the splash cannot be reached with the arrows.
      choiceContainer --;

      if(choiceContainer == 0)
      choiceContainer = (Containers)(numberOfContainer-1);



     // Entering the rank screen starts the five requests. Any other screen clears the loaded flag
     // and the count, so a later visit reloads.
     if(choiceContainer == Containers.Rank6)
        {
        CheckLeaderBoard();
        }
    else
    {
    leaderLoaded = false;
    waitForServer = 0;
    }

    //permet de se déplacer en XXXScreen  <----
    MainContainerFRect = new LTRect(-Screen.width, 0, Screen.width, Screen.height);  
    // Every group starts one screen width to the left, whichever screen is shown, and each tween
    // moves its origin back to (0,0) over one second with an elastic ease.
    ShopContainerFRect = new LTRect(-Screen.width, 0, Screen.width, Screen.height);
    AchievsContainerFRect = new LTRect(-Screen.width, 0, Screen.width, Screen.height);
    StatsContainerFRect = new LTRect(-Screen.width, 0, Screen.width, Screen.height);
    LeaderContainerFRect = new LTRect(-Screen.width, 0, Screen.width, Screen.height);
    OptionsContainerFRect = new LTRect(-Screen.width, 0, Screen.width, Screen.height);

    
    if (!LeanTween.isTweening(MainContainerFRect)) LeanTween.move( MainContainerFRect, new Vector2(0,0), 1).setEase(LeanTweenType.easeOutElastic);
		if (!LeanTween.isTweening(ShopContainerFRect)) LeanTween.move( ShopContainerFRect, new Vector2(0,0), 1).setEase(LeanTweenType.easeOutElastic);
		if (!LeanTween.isTweening(AchievsContainerFRect)) LeanTween.move( AchievsContainerFRect, new Vector2(0,0), 1).setEase(LeanTweenType.easeOutElastic);
		if (!LeanTween.isTweening(StatsContainerFRect)) LeanTween.move( StatsContainerFRect, new Vector2(0,0), 1).setEase(LeanTweenType.easeOutElastic);
    if (!LeanTween.isTweening(LeaderContainerFRect)) LeanTween.move( LeaderContainerFRect, new Vector2(0,0), 1).setEase(LeanTweenType.easeOutElastic);
    if (!LeanTween.isTweening(OptionsContainerFRect)) LeanTween.move( OptionsContainerFRect, new Vector2(0,0), 1).setEase(LeanTweenType.easeOutElastic);

  }
  
  // Stepping past the last value wraps to Main1, again skipping the splash.
  if(Grid.ButtonString( 18.5f, 0, 1.5f, 2, ">")) 
	{
      audio.PlayOneShot(soundSwipe);
      choiceContainer ++;

      	if((int)choiceContainer == numberOfContainer)
      	choiceContainer = Containers.Main1;

      	if(choiceContainer == Containers.Rank6)
		{
      	CheckLeaderBoard();
		}
    	else
    	{
   	 	leaderLoaded = false;
   	 	waitForServer = 0;
    	}


    //permette de se déplacer en XXXScreen  ---->
    MainContainerFRect = new LTRect(Screen.width, 0, Screen.width, Screen.height);  
    // Same slide as the left arrow, but from one screen width to the right.
    ShopContainerFRect = new LTRect(Screen.width, 0, Screen.width, Screen.height);
    AchievsContainerFRect = new LTRect(Screen.width, 0, Screen.width, Screen.height);
    StatsContainerFRect = new LTRect(Screen.width, 0, Screen.width, Screen.height);
    LeaderContainerFRect = new LTRect(Screen.width, 0, Screen.width, Screen.height);
    OptionsContainerFRect = new LTRect(Screen.width, 0, Screen.width, Screen.height);


    if (!LeanTween.isTweening(MainContainerFRect)) LeanTween.move( MainContainerFRect, new Vector2(0,0), 1).setEase(LeanTweenType.easeOutElastic);
		if (!LeanTween.isTweening(ShopContainerFRect)) LeanTween.move( ShopContainerFRect, new Vector2(0,0), 1).setEase(LeanTweenType.easeOutElastic);
		if (!LeanTween.isTweening(AchievsContainerFRect)) LeanTween.move( AchievsContainerFRect, new Vector2(0,0), 1).setEase(LeanTweenType.easeOutElastic);
		if (!LeanTween.isTweening(StatsContainerFRect)) LeanTween.move( StatsContainerFRect, new Vector2(0,0), 1).setEase(LeanTweenType.easeOutElastic);
    if (!LeanTween.isTweening(LeaderContainerFRect)) LeanTween.move( LeaderContainerFRect, new Vector2(0,0), 1).setEase(LeanTweenType.easeOutElastic);
    if (!LeanTween.isTweening(OptionsContainerFRect)) LeanTween.move( OptionsContainerFRect, new Vector2(0,0), 1).setEase(LeanTweenType.easeOutElastic);

  }

}


//*********************** Fonction pour le CHANGEMENT DE CONTAINER   *************************
public void checkContainer()
{
  // Only one screen method runs per GUI pass; a value with no case draws no screen.
  switch(choiceContainer)
  {
	  case Containers.Nothing0:
			NothingContainerF();
			break;

	  case Containers.Main1:
			MainContainerF();
			break;

		case Containers.Shop2:
			ShopContainerF();
			break;

		case Containers.Achievements3:
			AchievementsContainerF();
			break;
	
		case Containers.Stat4:
			StatContainerF();
			break;

	  case Containers.Rank6:
			RankContainerF();
			break;

	  case Containers.Option5:
			OptionContainerF();
			break;
  }
}

//*********************** Fonction pour le CONTAINER 0 = NOTHING   ---- demarrage de Lunch ----- *************************
public void NothingContainerF()
{

// Drawn on every GUI pass until play starts. It shows the title, the loading or no-connection
// state, and the tip chosen in Awake.
GUI.skin = skinEarthBtn;
skinEarthBtn.label.fontSize = (int)Grid.Unit(1);
skinEarthBtn.label.normal.textColor = new Color32( 255,255,255,255 );


Grid.LabelDrawTexture(0,0,20,Screen.height, blackTexture );

Grid.LabelTexture( 1.5f,2,17,17 , titre );

// The "-10" waiting value also lands in this branch, so LOADING shows while the timestamp request
// is pending and until a failure is recorded.
if(checkTimeStampFromServer != "-2" && connectionEnabled) //en attendant d'avoir le checkTimeStamp qui est convertible en double
 {
Grid.LabelString(1.5f,16,17,5, "LOADING" + pointsString );

}
else if(checkTimeStampFromServer == "-2" || checkTimeStampFromServer == "-10" || connectionEnabled == false) //pour affichage menu acceuil SANS CONNEXION
  {
  // The red colour is set only for this label and then restored to white for the labels after it.
  skinEarthBtn.label.normal.textColor = new Color32( 128,0,0,255 );
  Grid.LabelString(1.5f,16,17,5, "NO CONNECTION FOUND");
  skinEarthBtn.label.normal.textColor = new Color32( 255,255,255,255 );

   GUI.skin = skinOption;
   skinOption.button.alignment = TextAnchor.MiddleCenter;
   skinOption.button.fontSize = (int)Grid.Unit(0.5f);
   
   // Reloading the scene runs Awake again, including the whole server handshake.
   if(Grid.ButtonString( 3, 17.725f, 14, 2, "RETRY"))//relance le niveau
      {
      Application.LoadLevel("level001");
      }
  }	

GUI.skin = skinEarthBtn;skinEarthBtn.label.fontSize = (int)Grid.Unit(0.5f);
skinEarthBtn.label.normal.textColor = new Color32( 255,255,255,255 );
Grid.LabelString (1.5f, 20, 17, 5, tipChoosed);



// The first GUI pass after letsPlay turns true leaves the splash and starts the achievement loop;
// LoadingAwake switches the screen, so the next pass draws the main screen.
if(letsPlay)
  {
LoadingAwake(); //appel apres le lancement
StartCoroutine( CheckAchievement() ); 
}

}


//*********************** Fonction pour le CONTAINER 1 EarthContainerF  ----- PAGE PRINCIPALE ------- *************************
public void MainContainerF()
{

// Everything inside the group moves with the animated rectangle set by the arrow buttons.
GUI.BeginGroup( MainContainerFRect.rect );
GUI.skin = skinEarthBtn;
skinEarthBtn.label.fontSize = (int)Grid.Unit(0.8f);



// The banner needs a save from an earlier session, a usable timestamp, an unlocked offline tier,
// and the ten-second window to still be open.
if(firstLunching == 1 && checkTimeStampFromServer != "-10" && checkTimeStampFromServer != "-1" && checkTimeStampFromServer != "" && checkTimeStampFromServer != "-2" )
{
    if(AchievBoolean[10] || AchievBoolean[9] || AchievBoolean[8] || AchievBoolean[7])
    {
        if(waitTimeForDisplay)
        {
          // At 999999999999 and above the value switches to a smaller font with no decimals, so it
          // fits the width; the main counter below uses the same rule.
          if(tempCalculDifferenceDuringAbsence >= 999999999999)
              {//SI CA SORT PAS ASSEZ !!!!!!!
              skinEarthBtn.label.fontSize = (int)Grid.Unit(0.5f);           
              Grid.LabelString(1.5f,3.8f,17,5, tempCalculDifferenceDuringAbsence.ToString("N0"));
              }
            else
              {
              skinEarthBtn.label.fontSize = (int)Grid.Unit(0.8f);
              Grid.LabelString(1.5f,3.5f,17,5, tempCalculDifferenceDuringAbsence.ToString("N1"));
              }

            skinEarthBtn.label.fontSize = (int)Grid.Unit(0.7f);
            Grid.LabelString(1.5f,2.5f,17,5, "you earned");
            Grid.LabelString(1.5f,4.5f,17,5, "football balls during your absence");
        }
    }
}



//affiche la barre noir tout en haut pour les dix premier pixe tenir compte de la notation Verticale du pixel donc affiche
//Y = tout en HAUT   y2 = plus bas ( y2 = hauteur de barre voulu a la base)

Grid.LabelDrawTexture(0,0,20,2, blackTexture );


if(generalCounter >= 999999999999)
  {//SI CA SORT PAS ASSEZ !!!!!!!
  skinEarthBtn.label.fontSize = (int)Grid.Unit(0.5f);
  Grid.LabelString(1.5f,0.55f,17,5, generalCounter.ToString("N0") ); //affichage chiffre centré dans la barre grace a LabStr
  }
  else
     {
      skinEarthBtn.label.fontSize = (int)Grid.Unit(1);
      Grid.LabelString(1.5f,0.25f,17,5, generalCounter.ToString("N1") ); //affichage chiffre centré dans la barre grace a LabStr
     }



// The tap target is chosen by aspect ratio. For a 1080x1920 portrait screen, 1920 < 1080 * 1.33 =
// 1436.4 is false, so the 14-unit button at x = 3 is used; squarer screens get the 8-unit one.
if(Screen.height < Screen.width * 1.33f )
  {
    if(Grid.ButtonStringCenterHeight(6, 8, 8, "" ) )
    	CheckActionForEarthClick();
  }
else
  {
    if( Grid.ButtonStringCenterHeight(3, 14, 14, "") )
    	CheckActionForEarthClick();
  }  

GUI.EndGroup();
}

//   FONCTION POUR L'ACTION DES BOUTON DE LA PAGE -> POINTS GAGNER
public void CheckActionForEarthClick()
{
      audio.PlayOneShot(soundClick);
      // Each tap adds the current clickValue to both counters and exactly one to the tap count.
      generalCounter = generalCounter + clickValue ;
      generalCounterThisGame = generalCounterThisGame + clickValue ;
      totalClickOnEarth = totalClickOnEarth + 1;
      compteurClicker++;
      
      // The burst size follows the tap tier: at 0.1 one sprite every 10 taps, at 0.2 one every 5,
      // at 1 one per tap, and from 5 upward as many sprites as the tap value. The float
      // comparisons match because tempClickValue is only ever set from these same literals.
      if(tempClickValue == 0.1f)
      {
        if(compteurClicker >= 10)
          {
           StartCoroutine(CallHumanToZombiePop(1));
          }
      }
      else if(tempClickValue == 0.2f)
      {
        if(compteurClicker >= 5)
          {
           StartCoroutine(CallHumanToZombiePop(1));
          }
      }
      else if(tempClickValue == 1)
      {
        if(compteurClicker >= 1)
          {
           StartCoroutine(CallHumanToZombiePop(1));
          }
      }
      else if(tempClickValue == 5)
      {
        if(compteurClicker >= 1)
             {
            StartCoroutine(CallHumanToZombiePop(5));
             }
      }
      else if(tempClickValue == 100)
      {
        if(compteurClicker >= 1)
             {
            StartCoroutine( CallHumanToZombiePop(100) );
            }
      }
      else if(tempClickValue == 1000)
      {
        if(compteurClicker >= 1)
             {
            StartCoroutine( CallHumanToZombiePop(1000) );
             }
      }
      else if(tempClickValue == 10000)
      {
        if(compteurClicker >= 1)
 
             {
            StartCoroutine(CallHumanToZombiePop(10000) );
            }
      }
      else if(tempClickValue == 100000)
      {
        if(compteurClicker >= 1)

             {
            StartCoroutine(CallHumanToZombiePop(100000) ); 
            }
      }
}
/// <summary>
/// StartCoroutine runs this body straight away up to the first yield, so the tap counter is back at
/// 0 before the tap handler returns. One sprite pops per frame; an empty list still takes a frame
/// per step, and leaving the main screen ends the burst.
/// </summary>
public IEnumerator CallHumanToZombiePop(int _numberToCreate)
{
compteurClicker = 0;
for(int c=0 ; c < _numberToCreate ; c++)
    {
    if(choiceContainer == Containers.Main1)
        {
        CallHumanToZombiePop();
        yield return 1;
        }
      else
        {
        break;
        }
    } 
} 


//*********************** Fonction pour le CONTAINER 2 ShopContainerF  ----- PAGE DU SHOP ------- *************************
public void ShopContainerF()
{
// The black background is drawn outside the group, so only the content slides during a screen
// change.
Grid.LabelDrawTexture(0,0,20,Screen.height, blackTexture );

GUI.BeginGroup( ShopContainerFRect.rect );
GUI.skin = skinEarthBtn;
skinEarthBtn.label.fontSize = (int)Grid.Unit(1.5f);
Grid.LabelString (1.5f, -0.25f, 17, 5, "SHOP");


// Items are drawn and bought inside the sliding group, and the balance header is drawn after the
// scroll view.
ShopContent();

GUI.EndGroup();
}


//*********************** Fonction pour le CONTAINER 3 AchievementsContainerF  ----- PAGE DES ACHIEVEMENTS ------- *************************
public void AchievementsContainerF()
{
Grid.LabelDrawTexture(0,0,20,Screen.height, blackTexture );

GUI.BeginGroup( AchievsContainerFRect.rect );
GUI.skin = skinEarthBtn;
skinEarthBtn.label.fontSize = (int)Grid.Unit(1.5f);
Grid.LabelString (1.5f, -0.25f, 17, 5, "ACHIEVEMENTS");


AchievsContent();

GUI.EndGroup();
}


//*********************** Fonction pour le CONTAINER 4 StatContainerF  ----- PAGE DES STATS ------- *************************
public void StatContainerF()
{
Grid.LabelDrawTexture(0,0,20,Screen.height, blackTexture );

GUI.BeginGroup( StatsContainerFRect.rect );
GUI.skin = skinEarthBtn;
skinEarthBtn.label.fontSize = (int)Grid.Unit(1.5f);
Grid.LabelString (1.5f, -0.25f, 17, 5, "STATS");



StatContent();

GUI.EndGroup();

}
//*********************** Fonction pour le CONTAINER 6 RankContainerF  ----- PAGE DU LEADERBOARD ------- *************************
public void RankContainerF()
{
Grid.LabelDrawTexture(0,0,20,Screen.height, blackTexture );

GUI.BeginGroup( LeaderContainerFRect.rect );
GUI.skin = skinEarthBtn;
skinEarthBtn.label.fontSize = (int)Grid.Unit(1.5f);
Grid.LabelString (1.5f, -0.25f, 17, 5, "LEADERBOARD");





RankContent();

GUI.EndGroup();

}


//*********************** Fonction pour le CONTAINER 5 OptionContainerF  ----- PAGE DES OPTIONS ------- *************************
public void OptionContainerF()
{
Grid.LabelDrawTexture(0,0,20,Screen.height, blackTexture );

GUI.BeginGroup( OptionsContainerFRect.rect );
GUI.skin = skinEarthBtn;
skinEarthBtn.label.fontSize = (int)Grid.Unit(1.5f);
Grid.LabelString (1.5f, -0.25f, 17, 5, "OPTIONS");








OptionContent();

GUI.EndGroup();

}


//*********************** Fonction pour laisser l'utilisateur rejouer :)  *************************
public void LoadingNextScene()
{

// The float limit is widened to double for the comparison. Once the spendable counter passes it,
// the next scene is loaded.
if( generalCounter > 9.999999e36f ) //on est près de l'overflow float
{
      Application.LoadLevel("level002");
}
}



// DANS LES CONTAINER --- AFFICHAGE ET CALCULE DU CONTENU DES PAGES --- DANS LES CONTAINER
//*********************** CONTENT AFFICHAGE DU PANNEAU Rank**** DANS = containerF    *************************
public void RankContent()
{
// Draws two blocks, lifetime total and taps, each with a top-ten list, this device's position over
// the player count, and its own value; each shows "loading..." until leaderLoaded is set.
GUI.skin = skinStat;
skinStat.label.fontSize = (int)Grid.Unit(0.8f);
skinStat.label.alignment = TextAnchor.UpperCenter;
float zz = 1.5f;

//REINITIALISER LES TRUCS DE SCROLLBAR !!!!
skinStat.verticalScrollbar.fixedWidth = Grid.Unit(0);
skinStat.verticalScrollbarThumb.fixedWidth = Grid.Unit(0);




// Drag id 4 matches Update; the content is 63 grid units tall so both blocks fit.
scrollPositionRank = GUIDrag.BeginScrollView(new Rect(0,Grid.Unit(2.2f),Grid.Unit(20),Screen.height-Grid.Unit(2.2f)),scrollPositionRank,
new Rect(0, 0, 0, 63 * Grid.Unit(1)), 4); // ensure y value (63 * grid.unit(1) in the case) is big enough to contain all the content



// AFFICHE --- GENERAL LEADERBOARD ---

int y = 0 ; //permet de descend le bloc Top10

skinStat.label.alignment = TextAnchor.MiddleCenter;

skinStat.label.normal.textColor = new Color32 (1, 85, 157, 255);
Grid.LabelDrawTexture(0, 2 + y ,20,2,whiteTexture);
skinStat.label.fontSize = (int)Grid.Unit(0.6f);
Grid.LabelString (1.5f, 0.5f + y , 17, 5, "TOTAL NUMBER OF FOOTBALL BALLS");
skinStat.label.fontSize = (int)Grid.Unit(0.8f);

Grid.LabelDrawTexture(1.5f, 6.5f + y ,17, 0.2f,whiteTexture); 
Grid.LabelDrawTexture(1.5f, 19.5f  + y ,17, 0.2f,whiteTexture); 
Grid.LabelDrawTexture(1.5f, 23.5f  + y ,17, 0.2f,whiteTexture); 

skinStat.label.normal.textColor = new Color32 (255, 255, 255, 255);



skinStat.label.alignment = TextAnchor.UpperLeft;

Grid.LabelString (1.5f, 7 + y , 17, 5, "1.");
Grid.LabelString (1.5f, 8 + y , 17, 5, "2.");
Grid.LabelString (1.5f, 9 + y , 17, 5, "3.");
Grid.LabelString (1.5f, 10 + y, 17, 5, "4.");
Grid.LabelString (1.5f, 11 + y, 17, 5, "5.");
Grid.LabelString (1.5f, 12 + y, 17, 5, "6.");
Grid.LabelString (1.5f, 13 + y, 17, 5, "7.");
Grid.LabelString (1.5f, 14 + y, 17, 5, "8.");
Grid.LabelString (1.5f, 15 + y, 17, 5, "9.");
Grid.LabelString (1.5f, 16 + y, 17, 5, "10.");


// Reading indices 0 to 9 directly works because LoadLeaderBoardTG pads the list to ten entries.
if(leaderLoaded)
    {
    skinStat.label.alignment = TextAnchor.UpperRight;
    
    Grid.LabelString (1.5f, 7  + y, 17, 5, (string)tempValueForLeaderBoardGCTG[0]);
    Grid.LabelString (1.5f, 8  + y, 17, 5, (string)tempValueForLeaderBoardGCTG[1]);
    Grid.LabelString (1.5f, 9  + y, 17, 5, (string)tempValueForLeaderBoardGCTG[2]);
    Grid.LabelString (1.5f, 10 + y, 17, 5, (string)tempValueForLeaderBoardGCTG[3]);
    Grid.LabelString (1.5f, 11 + y, 17, 5, (string)tempValueForLeaderBoardGCTG[4]);
    Grid.LabelString (1.5f, 12 + y, 17, 5, (string)tempValueForLeaderBoardGCTG[5]);
    Grid.LabelString (1.5f, 13 + y, 17, 5, (string)tempValueForLeaderBoardGCTG[6]);
    Grid.LabelString (1.5f, 14 + y, 17, 5, (string)tempValueForLeaderBoardGCTG[7]);
    Grid.LabelString (1.5f, 15 + y, 17, 5, (string)tempValueForLeaderBoardGCTG[8]);
    Grid.LabelString (1.5f, 16 + y, 17, 5, (string)tempValueForLeaderBoardGCTG[9]);
    }
  else
    {
    skinStat.label.alignment = TextAnchor.UpperRight;
    
    Grid.LabelString (1.5f, 7  + y, 17, 5, "loading...");
    Grid.LabelString (1.5f, 8  + y, 17, 5, "loading...");
    Grid.LabelString (1.5f, 9  + y, 17, 5, "loading...");
    Grid.LabelString (1.5f, 10 + y, 17, 5, "loading...");
    Grid.LabelString (1.5f, 11 + y, 17, 5, "loading...");
    Grid.LabelString (1.5f, 12 + y, 17, 5, "loading...");
    Grid.LabelString (1.5f, 13 + y, 17, 5, "loading...");
    Grid.LabelString (1.5f, 14 + y, 17, 5, "loading...");
    Grid.LabelString (1.5f, 15 + y, 17, 5, "loading...");
    Grid.LabelString (1.5f, 16 + y, 17, 5, "loading...");
    }


skinStat.label.alignment = TextAnchor.UpperLeft;
skinStat.label.normal.textColor = new Color32 (1, 85, 157, 255);
Grid.LabelString (1.5f, 5 + y, 10, 5, "TOP 10");
Grid.LabelString (1.5f, 18 + y, 10, 5, "YOU RANK");
skinStat.label.fontSize = (int)Grid.Unit(0.6f);

Grid.LabelString (1.5f, 22 + y, 17, 5, "YOUR TOTAL NUMBER OF FOOTBALL BALLS");
skinStat.label.fontSize = (int)Grid.Unit(0.8f);


if(leaderLoaded)
    {
    skinStat.label.normal.textColor = new Color32 (255, 255, 255, 255);
    
    // The separator is coloured with a rich-text tag inside the label text.
    Grid.LabelString (1.5f, 20 + y, 17, 5, yourPositionForGeneralCounterThisGame+"<color=#01a451> / </color>"+totalNumberOfPLayers);
    skinStat.label.normal.textColor = new Color32 (255, 255, 255, 255);
    // Shows the lifetime value rounded in the last InsertTimeStamp, copied by CheckLeaderBoard.
    Grid.LabelString (1.5f, 24 + y, 17, 5, generalCounterThisGameForDisplayInLB );
    }
  else
    {
    skinStat.label.normal.textColor = new Color32 (255, 255, 255, 255);
    
    Grid.LabelString (1.5f, 20 + y, 17, 5, "loading..." + "<color=#01a451> / </color>" + "loading...");
    skinStat.label.normal.textColor = new Color32 (255, 255, 255, 255);
    Grid.LabelString (1.5f, 24 + y, 17, 5, "loading...");
    }


// AFFICHE --- TOTAL TAP ON EARTH LEADERBOARD ---

int z = 27; //permet de descend le bloc Top10

skinStat.label.alignment = TextAnchor.MiddleCenter;
skinStat.label.normal.textColor = new Color32 (1, 85, 157, 255);
Grid.LabelDrawTexture(0, 2 + z, 20, 2, whiteTexture);
skinStat.label.fontSize = (int)Grid.Unit(0.6f);
Grid.LabelString (1.5f, 0.5f + z, 17, 5, "TOTAL TAP ON THE FOOTBALL BALL");
skinStat.label.fontSize = (int)Grid.Unit(0.8f);

Grid.LabelDrawTexture(1.5f, 6.5f + z, 17, 0.2f,whiteTexture); 
Grid.LabelDrawTexture(1.5f, 19.5f + z,17, 0.2f,whiteTexture); 
Grid.LabelDrawTexture(1.5f, 23.5f + z,17, 0.2f,whiteTexture); 

skinStat.label.normal.textColor = new Color32 (255, 255, 255, 255);



skinStat.label.alignment = TextAnchor.UpperLeft;

Grid.LabelString (1.5f, 7 + z, 17, 5, "1.");
Grid.LabelString (1.5f, 8 + z, 17, 5, "2.");
Grid.LabelString (1.5f, 9 + z, 17, 5, "3.");
Grid.LabelString (1.5f, 10 + z, 17, 5, "4.");
Grid.LabelString (1.5f, 11 + z, 17, 5, "5.");
Grid.LabelString (1.5f, 12 + z, 17, 5, "6.");
Grid.LabelString (1.5f, 13 + z, 17, 5, "7.");
Grid.LabelString (1.5f, 14 + z, 17, 5, "8.");
Grid.LabelString (1.5f, 15 + z, 17, 5, "9.");
Grid.LabelString (1.5f, 16 + z, 17, 5, "10.");



if(leaderLoaded)
    {
    skinStat.label.alignment = TextAnchor.UpperRight;

    // Padded to ten entries by LoadLeaderBoardTap.
    Grid.LabelString (1.5f, 7  + z, 17, 5, (string)tempValueForLeaderBoardTap[0]);
    Grid.LabelString (1.5f, 8  + z, 17, 5, (string)tempValueForLeaderBoardTap[1]);
    Grid.LabelString (1.5f, 9  + z, 17, 5, (string)tempValueForLeaderBoardTap[2]);
    Grid.LabelString (1.5f, 10 + z, 17, 5, (string)tempValueForLeaderBoardTap[3]);
    Grid.LabelString (1.5f, 11 + z, 17, 5, (string)tempValueForLeaderBoardTap[4]);
    Grid.LabelString (1.5f, 12 + z, 17, 5, (string)tempValueForLeaderBoardTap[5]);
    Grid.LabelString (1.5f, 13 + z, 17, 5, (string)tempValueForLeaderBoardTap[6]);
    Grid.LabelString (1.5f, 14 + z, 17, 5, (string)tempValueForLeaderBoardTap[7]);
    Grid.LabelString (1.5f, 15 + z, 17, 5, (string)tempValueForLeaderBoardTap[8]);
    Grid.LabelString (1.5f, 16 + z, 17, 5, (string)tempValueForLeaderBoardTap[9]);
    }
  else
    {
    skinStat.label.alignment = TextAnchor.UpperRight;

    Grid.LabelString (1.5f, 7  + z, 17, 5, "loading...");
    Grid.LabelString (1.5f, 8  + z, 17, 5, "loading...");
    Grid.LabelString (1.5f, 9  + z, 17, 5, "loading...");
    Grid.LabelString (1.5f, 10 + z, 17, 5, "loading...");
    Grid.LabelString (1.5f, 11 + z, 17, 5, "loading...");
    Grid.LabelString (1.5f, 12 + z, 17, 5, "loading...");
    Grid.LabelString (1.5f, 13 + z, 17, 5, "loading...");
    Grid.LabelString (1.5f, 14 + z, 17, 5, "loading...");
    Grid.LabelString (1.5f, 15 + z, 17, 5, "loading...");
    Grid.LabelString (1.5f, 16 + z, 17, 5, "loading...");
    }

skinStat.label.alignment = TextAnchor.UpperLeft;

skinStat.label.normal.textColor = new Color32 (1, 85, 157, 255);
Grid.LabelString (1.5f, 5 + z, 10, 5, "TOP 10");
Grid.LabelString (1.5f, 18 + z, 10, 5, "YOU RANK");
skinStat.label.fontSize = (int)Grid.Unit(0.6f);

Grid.LabelString (1.5f, 22 + z, 17, 5, "YOUR TOTAL TAP ON THE FOOTBALL BALL");
skinStat.label.fontSize = (int)Grid.Unit(0.8f);




if(leaderLoaded)
    {
    skinStat.label.normal.textColor = new Color32 (255, 255, 255, 255);

    Grid.LabelString (1.5f, 20 + z, 17, 5, yourPositionForTotalClickOnEarth+"<color=#01a451> / </color>"+totalNumberOfPLayers);
    skinStat.label.normal.textColor = new Color32 (255, 255, 255, 255);
    // totalClickOnEarthForRank holds the local tap count copied in LoadingCountersForRank.
    Grid.LabelString (1.5f, 24 + z, 17, 5, totalClickOnEarthForRank.ToString("N0") );
    }
  else
    {
    skinStat.label.normal.textColor = new Color32 (255, 255, 255, 255);

    Grid.LabelString (1.5f, 20 + z, 17, 5, "loading..." + "<color=#01a451> / </color>" + "loading...");
    skinStat.label.normal.textColor = new Color32 (255, 255, 255, 255);
    Grid.LabelString (1.5f, 24 + z, 17, 5, "loading...");
    }

GUIDrag.EndScrollView();
}

//*********************** CONTENU AFFICHAGE DU PANNEAU Stat **** DANS = containerF    *************************
public void StatContent()
{
// Shows the counters, item count, income and tap value in a scroll view with drag id 0.
GUI.skin = skinStat;
skinStat.label.fontSize = (int)Grid.Unit(0.8f);
skinStat.label.alignment = TextAnchor.UpperCenter;
float zz = 1.5f;

//REINITIALISER LES TRUCS DE SCROLLBAR !!!!
skinStat.verticalScrollbar.fixedWidth = Grid.Unit(0);
skinStat.verticalScrollbarThumb.fixedWidth = Grid.Unit(0);




// Recomputed on every GUI pass while the stats screen is open; this is the value SavePlayerPrefs
// stores.
shopOwnedTotal = 0;
for(int ii = 0 ; ii < nbrShop ; ii++)
    {
    shopOwnedTotal = (int)(shopOwnedTotal + ShopOwned[ii]);
    }

// The content is 45 grid units tall; the last value sits at 28 + 1.5.
scrollPositionStat = GUIDrag.BeginScrollView(new Rect(0,Grid.Unit(2.2f),Grid.Unit(20),Screen.height-Grid.Unit(2.2f)),scrollPositionStat,
new Rect(0, 0, 0, 45 * Grid.Unit(1)), 0); // ensure y value (45 * grid.unit(1) in the case) is big enough to contain all the content


//PARAGRAPHES
skinStat.label.normal.textColor = new Color32 (1, 85, 157, 255);
Grid.LabelString (1.5f, 3, 17, 5, "-actual number of football balls-");
Grid.LabelString (1.5f, 7, 17, 5, "-total number of football balls-");
Grid.LabelString (1.5f, 11, 17, 5, "-total tap on the football ball-");
Grid.LabelString (1.5f, 28, 17, 5, "-game started-");
Grid.LabelString (1.5f, 15, 17, 5, "-total stuff owned-");
Grid.LabelString (1.5f, 19, 17, 5, "-FBPS-");
Grid.LabelString (1.5f, 20, 17, 5, "( Football Ball Per Second )");
Grid.LabelString (1.5f, 23, 17, 5, "-FBPT-");
Grid.LabelString (1.5f, 24, 17, 5, "( Football Ball Per Tap )");

skinStat.label.normal.textColor = new Color32 (1, 164, 81, 255);


//TROU VALEURS
skinStat.label.fontSize = (int)Grid.Unit(0.5f);

if(generalCounter >= 999999999999)
  {//SI CA SORT PAS ASSEZ !!!!!!!
  skinStat.label.fontSize = (int)Grid.Unit(0.4f);
  Grid.LabelString(1.5f, 3 + zz,17,5, generalCounter.ToString("N0") );
  }
else
    {
    skinStat.label.fontSize = (int)Grid.Unit(0.5f);
    Grid.LabelString (1.5f, 3 + zz,17,5,  generalCounter.ToString("N1") );
    }

if(generalCounterThisGame >= 999999999999)
  {//SI CA SORT PAS ASSEZ !!!!!!!
  skinStat.label.fontSize = (int)Grid.Unit(0.4f);
  Grid.LabelString(1.5f, 7 + zz,17,5, generalCounterThisGame.ToString("N0") );
  }
else
  {
    skinStat.label.fontSize = (int)Grid.Unit(0.5f);
    Grid.LabelString(1.5f,7 + zz,17,5, generalCounterThisGame.ToString("N1") );
  }

Grid.LabelString(1.5f,11 + zz,17,5, totalClickOnEarth.ToString("N0") );
// The start date text was formatted with "F", a full date and time pattern, when the game was
// first started.
Grid.LabelString(1.5f,28 + zz,17,5, startedDateString );
Grid.LabelString(1.5f,15 + zz,17,5, shopOwnedTotal.ToString("N0") );
Grid.LabelString (1.5f, 20 + zz,17,5,  totalOwnedZPSForEachStuff.ToString("N1") );
Grid.LabelString (1.5f, 24 + zz,17,5,  clickValue.ToString("N1") );




GUIDrag.EndScrollView();
}

//*********************** CONTENT AFFICHAGE DU SHOP**** DANS = ShopContainerF    *************************
public void ShopContent()
{
// Lists every item with its image, rate, total rate, price, owned count and a BUY button, inside a
// scroll view with drag id 2.
GUI.skin = skinStat;
skinStat.label.fontSize = (int)Grid.Unit(0.8f);
skinStat.label.alignment = TextAnchor.UpperCenter;
float zz = 0.9f;
float xx = 1.5f;

//REINITIALISER LES TRUCS DE SCROLLBAR !!!!
skinStat.verticalScrollbar.fixedWidth = Grid.Unit(0);
skinStat.verticalScrollbarThumb.fixedWidth = Grid.Unit(0);





// The height is 6 * 1.5 * (nbrShop + 1.5) units; with nine items that is 94.5.
scrollPositionShop = GUIDrag.BeginScrollView(new Rect(0,Grid.Unit(5.2f),Grid.Unit(20),Screen.height-Grid.Unit(5.2f)),scrollPositionShop,
new Rect(0, 0, 0, 6 * (xx*(nbrShop+1.5f)) * Grid.Unit(1)), 2); // ensure y value (x*(nbrShop+1)/12)*Grid.Unit(1) in the case) is big enough to contain all the content

double price = 0;
double owned = 0;
for(int y = 0 ; y < nbrShop ; y++)
  {

    skinStat.label.fontSize = (int)Grid.Unit(0.8f);
    skinStat.label.alignment = TextAnchor.UpperCenter;
    skinStat.label.normal.textColor = new Color32 (255, 255, 255, 255);
    // Row y starts at 6 * 1.5 * (y + 1) - 9 = 9y grid units: item 0 at 0, item 1 at 9, item 8 at
    // 72. ShopTexture needs one entry per item.
    GUI.DrawTexture(new Rect(0, Grid.Unit(6*(xx*(y+1))-9), Grid.Unit(20),Grid.Unit(4.68f)), ShopTexture[y]);
    skinStat.label.normal.textColor = new Color32 (1, 85, 157, 255);
    
    Grid.LabelString(1.5f, 2 + 6*((xx)*(y+1))-9.2f ,17,5, "PRICE");
    skinStat.label.alignment = TextAnchor.UpperRight;
    skinStat.label.normal.textColor = new Color32 (1, 85, 157, 255);
    // Rates of one or more are shown without decimals and smaller ones with one decimal, so 0.1
    // and 0.5 stay readable.
    if(GetZPSByStuff(y)>= 1)
      Grid.LabelString ((xx), 6*((xx)*(y+1))-9.2f ,17,5, GetZPSByStuff(y).ToString("N0") + " FBPS" );
    else
      Grid.LabelString ((xx), 6*((xx)*(y+1))-9.2f ,17,5, GetZPSByStuff(y).ToString("N1") + " FBPS" );
    skinStat.label.alignment = TextAnchor.UpperLeft;
    skinStat.label.normal.textColor = new Color32 (255, 255, 255, 255);
    if(GetZPSByStuff(y)>= 1)
      Grid.LabelString ((0.5f), 6 + 6*((xx)*(y+1))-9 ,17,5, "TOTAL FBPS  : " + GetZPSByIndex(y).ToString("N0") ); 
    else
      Grid.LabelString ((0.5f), 6 + 6*((xx)*(y+1))-9 ,17,5, "TOTAL FBPS  : " + GetZPSByIndex(y).ToString("N1") );  

    skinStat.label.alignment = TextAnchor.UpperCenter;
    skinStat.label.normal.textColor = new Color32 (255, 255, 255, 255);
      price = ShopPrice[y];
      // Longer prices step down in font size, and the largest also move to a narrower left-aligned
      // column.
      if(price >= 999999999999999999 )
        {
        skinStat.label.fontSize = (int)Grid.Unit(0.4f);
        skinStat.label.alignment = TextAnchor.UpperLeft;
        Grid.LabelString ((6), 3+6*((xx)*(y+1))-9 ,13.5f,5, price.ToString("N0")  );
        }
      else if(price >= 999999999999999 )
        {
        skinStat.label.fontSize = (int)Grid.Unit(0.5f);
        Grid.LabelString ((xx), 3+6*((xx)*(y+1))-9 ,17,5, price.ToString("N0")  );
        }
      else if(price >= 999999999999 )
        {
        skinStat.label.fontSize = (int)Grid.Unit(0.6f);
        Grid.LabelString ((xx), 3+6*((xx)*(y+1))-9 ,17,5, price.ToString("N0")  );
        }
      else
        {
        skinStat.label.fontSize = (int)Grid.Unit(0.8f);
        Grid.LabelString ((xx), 3+6*((xx)*(y+1))-9 ,17,5, price.ToString("N0")  );
        }
    skinStat.label.normal.textColor = new Color32 (1, 164, 81, 255);
    skinStat.label.fontSize = (int)Grid.Unit(0.8f);
    skinStat.label.alignment = TextAnchor.UpperLeft;
    owned = ShopOwned[y];
    Grid.LabelString ((0.5f),5+6*((xx)*(y+1))-9 ,17,5, "OWN : " + owned.ToString("N0"));












    // Affordable items get a green button that turns red when pressed; otherwise the greyed button
    // below does nothing.
    skinStat.button.normal.background = greenTexture;
    skinStat.button.hover.background = redTexture;
    skinStat.button.active.background = redTexture;

      // Affordability is checked once for the colour and again when clicked, since the balance can
      // change between GUI passes.
      if(generalCounter >= price)
      {
          
          if(Grid.ButtonString(15, 5.25f+6*((xx)*(y+1))-9, 4, 1.9f, "BUY" ) && generalCounter >= price)
          {
            audio.PlayOneShot(soundBuy);
            // Only the spendable counter pays. The new income counts from the next production
            // tick.
            generalCounter = generalCounter - price;
            ShopOwned[y] = owned + 1;
            // The price grows by 15% per unit owned from the starting price. For item 0 (start 5),
            // owning 1 gives 5.75, rounded to 6; owning 2 gives 6.6125, rounded to 7. Rounding
            // goes through float, so very large prices lose precision.
            ShopPrice[y] = ShopPriceInit[y] * Mathf.Pow(1.15f,(float)ShopOwned[y]);
            
            ShopPrice[y] = Mathf.Round((float)ShopPrice[y]);
            
          }
      }
      else
      { 
        skinStat.button.normal.background = greyTexture;
        skinStat.button.hover.background = greyTexture;
        skinStat.button.active.background = greyTexture;

        if(Grid.ButtonString(15, 5.25f+6*((xx)*(y+1))-9, 4, 1.9f, "BUY" ))
        {
        }
      }
  }


GUIDrag.EndScrollView();

//GENERAL COUNT
skinStat.label.fontSize = (int)Grid.Unit(0.8f);
skinStat.label.alignment = TextAnchor.UpperCenter;
skinStat.label.normal.textColor = new Color32 (255, 255, 255, 255);
// Drawn after the scroll view, so the balance header stays fixed over the list.
Grid.LabelDrawTexture(0,2.2f,20,3, redTexture);
Grid.LabelString ((1.5f), 2.2f ,17,5, "Your Actual Number Of Balls");

if(generalCounter >= 999999999999)
  {
    skinStat.label.fontSize = (int)Grid.Unit(0.5f);
    Grid.LabelString ((xx), 3.3f ,17,5, generalCounter.ToString("N0")  );
  }
else
  {
    skinStat.label.fontSize = (int)Grid.Unit(0.8f);
    Grid.LabelString ((xx), 3.3f ,17,5, generalCounter.ToString("N1")  );
  }


}



//*********************** CONTENT AFFICHAGE DU ACHIEVEMENTS**** DANS = AchievementsContainerF    *************************
public void AchievsContent()
{
// Lists every achievement, locked in blue with its condition or unlocked in green with its reward
// and an icon on each side, inside a scroll view with drag id 1.
GUI.skin = skinStat;
skinStat.label.fontSize = (int)Grid.Unit(0.8f);
skinStat.label.alignment = TextAnchor.UpperCenter;
float xx = 2;

//REINITIALISER LES TRUCS DE SCROLLBAR !!!!
skinStat.verticalScrollbar.fixedWidth = Grid.Unit(0);
skinStat.verticalScrollbarThumb.fixedWidth = Grid.Unit(0);


// The height is 3 * 2 * 13 = 78 units. Row y sits at 6y + 3 units, so rows below 13 fall outside
// this height.
scrollPositionAchiev = GUIDrag.BeginScrollView(new Rect(0,Grid.Unit(2.2f),Grid.Unit(20),Screen.height-Grid.Unit(2.2f)),scrollPositionAchiev,
new Rect(0, 0, 0, 3 * (xx * 13) * Grid.Unit(1)), 1); // ensure y value (3 * grid.unit(1) in the case) is big enough to contain all the content



for(int y = 0 ; y < AchievName.length ; y++)
{
skinStat.label.normal.textColor = new Color32 (255, 255, 255, 255);

	// The lock state comes from AchievBoolean, which CheckAchievement updates every second.
	if(AchievBoolean[y] == false)
		{
		skinStat.label.normal.textColor = new Color32 (1, 85, 157, 255);
		skinStat.label.fontSize = (int)Grid.Unit(0.8f);
		Grid.LabelString((1.5f),3*((xx)*(y+1))-3 ,17,5, (string)AchievName[y] );

			skinStat.label.normal.textColor = new Color32 (0, 0, 0, 255);
			skinStat.label.fontSize = (int)Grid.Unit(0.5f);

			Grid.LabelString((2.5f),3*((xx)*(y+1))+1.5f-3,15,5, (string)AchievDescriptionBefore[y] );
		}

	else
		{
		skinStat.label.normal.textColor = new Color32 (1, 164, 81, 255);
		skinStat.label.fontSize = (int)Grid.Unit(0.8f);
		Grid.LabelString((1.5f),3*((xx)*(y+1))-3 ,17,5, (string)AchievName[y] );

			skinStat.label.normal.textColor = new Color32 (255, 255, 255, 255);
			skinStat.label.fontSize = (int)Grid.Unit(0.5f);

			Grid.LabelString((2.5f),3*((xx)*(y+1))+1.5f-3,15,5, (string)AchievDescriptionAfter[y] );

			// The icons are cast to Texture2D, so the textures assigned in the inspector must be
			// of that type.
			Grid.LabelTexture(3,3*((xx)*(y+1))-0.5f-3, 2, 2, (Texture2D)AchievTexture[y]);
			Grid.LabelTexture(15.2f,3*((xx)*(y+1))-0.5f -3, 2, 2, (Texture2D)AchievTexture[y]);	
		}


}
GUIDrag.EndScrollView();

}

//*********************** CONTENT AFFICHAGE DU OPTION**** DANS = OptionsContainerF    *************************
public void OptionContent()
{

// Shows save, reset with confirmation, the rating link and the autosave slider in a scroll view
// with drag id 3.
GUI.skin = skinOption;
skinOption.label.normal.textColor = new Color32 (128, 128, 128, 255);
skinOption.label.fontSize = (int)Grid.Unit(3);
skinOption.label.alignment = TextAnchor.MiddleCenter;
skinOption.button.alignment = TextAnchor.MiddleCenter;
skinOption.button.fontSize = (int)Grid.Unit(3);

//REINITIALISER LES TRUCS DE SCROLLBAR !!!!
skinOption.verticalScrollbar.fixedWidth = Grid.Unit(0);
skinOption.verticalScrollbarThumb.fixedWidth = Grid.Unit(0);






scrollPositionOption = GUIDrag.BeginScrollView(new Rect(0,Grid.Unit(2.2f),Grid.Unit(20),Screen.height-Grid.Unit(2.2f)),scrollPositionOption,
new Rect(0, 0, 0, 36 * Grid.Unit(1)), 3);


     // The whole body is hidden during a reset, so none of its buttons can start a save while the
     // reset runs.
     if(ifReset == false)
      {
       if(ifSaved)
        {
        
        skinOption.label.fontSize = (int)Grid.Unit(1.5f);
        Grid.LabelString(0,4,20,4,"SAVE IN PROGRESS");
          skinOption.label.fontSize = (int)Grid.Unit(3);
        }
    
      else if(ifSaved == false)
      {
        // A manual save also restarts the autosave countdown.
        if(Grid.ButtonString(0,4,20,4,"SAVE"))
          {
          SavePlayerPrefs();
          compteurSave = sliderValue;
          }
        
      }
      
      // The first press sets resetBool; the label then reads ARE YOU SURE and the YES and NO
      // buttons appear.
      if(Grid.ButtonString(0,9,20,4,resetString))
        resetBool = true;

      if(resetBool)
      {
        skinOption.label.fontSize = (int)Grid.Unit(1.5f);

        resetString = "ARE YOU SURE ?";

        // YES is hidden while a save is running, so a reset cannot start in the middle of a save.
        if(ifSaved == false)
            {
            if(Grid.ButtonString(0,14,9.5f,4,"YES"))
          {
            
          resetString = "RESET";
          resetBool = false;

          // The label and flag are reset before GoReset starts, so if the server refuses, the
          // options go back to their normal state.
          StartCoroutine(GoReset());
          }
            }

        if(Grid.ButtonString(10.5f,14,9.5f,4,"NO"))
        {
          
          resetString = "RESET";
          resetBool = false;
        }
      }
      

      if(Grid.ButtonString(0, 23, 20,4, "RATE IT"))
      {
       // Opens the store page for the game in the platform's browser or store app.
       Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.footballballclicker");
      }


      GUI.skin = skinStat;skinStat.label.fontSize = (int)Grid.Unit(0.8f);
      skinStat.label.alignment = TextAnchor.UpperCenter;
      skinStat.label.normal.textColor = new Color32 (1, 85, 157, 255);



            skinStat.label.normal.textColor = new Color32 (255, 255, 255, 255);
            // Shows the period that Autosave uses the next time its countdown restarts.
            Grid.LabelString (0,19,20,4, "AUTOSAVE EVERY " + sliderValue + " SECONDS");


        
            skinStat.horizontalSliderThumb.fixedHeight = Grid.Unit(1);
            skinStat.horizontalSliderThumb.fixedWidth = Grid.Unit(1);
            skinStat.horizontalSlider.fixedHeight = Grid.Unit(1);
            skinStat.horizontalSliderThumb.overflow.top = (int)Grid.Unit(0);
            skinStat.horizontalSliderThumb.overflow.bottom = (int)Grid.Unit(0);
            // The slider returns a float from 5 to 60 and the cast drops the fraction, so 17.8
            // becomes 17.
            sliderValue = (int)GUI.HorizontalSlider(new Rect(Grid.Unit(3),Grid.Unit(21),Grid.Unit(14),Grid.Unit(2)), sliderValue, 5.0f, 60.0f);


        
      }

GUI.skin = skinStat;
skinStat.label.fontSize = (int)Grid.Unit(0.8f);
skinStat.label.alignment = TextAnchor.UpperCenter;



GUIDrag.EndScrollView();
}

//*********************** FCT POUR APPEL LE CREATEUR DE ZOMBIE UNE SEULE FOIS !!**** DANS = awake    *************************
public void CallZombieInit() 
{
    //Init tout les zombies une seul fois :) Avant c'etait quand on cliquait !
    //Ca permet de faire l'opération une seul fois et non pas plusieurs >> accelère le jeu

  zombieGO = new List<GameObject>();   
    
    // Needs a scene object named "Main Camera" with a SpriteImporter component; Find returns null
    // otherwise and the next line would fail.
    SpriteImporter si = GameObject.Find("Main Camera").GetComponent<SpriteImporter>(); //transforme le sprite en tableau d'entier

    // Parent object that groups the 60 zombie sprites.
    GameObject zombiesInit = new GameObject();
    zombiesInit.name = ("Sprites Zombies" );

    for(int ii = 0 ; ii < nbrZombie ; ii++)
      {
        GameObject ez = EzSprite.CreateAnimate(si.zombie, "zombie", new Vector2(3,3), new Vector3( 40, 40, 1 )); //creation du tableau de sprite // new Vector2 c'est le centrage en 0.5 = centrage parfait // new Vector3 c'est l'echelle
        spriteBehaviorZombie zombieInit = ez.AddComponent<spriteBehaviorZombie>(); //leur donne des fonctions
        ez.transform.parent =  zombiesInit.transform;
        // The animation loop runs as a coroutine owned by this component, not by the sprite.
        StartCoroutine(ez.GetComponent<SpriteAnimator>().Loop()); // lance le FPS
        
        // Sprites start inactive and appear only when popped.
        zombieInit.desactivate(); //les desactive par defaut.
      }
}

//*********************** FCT POUR APPEL UN ZOMBIE AU HASARD A CHAQUE FOIS !! **** DANS = Fct ProductionOfZombiesPerSec()    *************************
public void CallZombiePop()
{
    // Pops only on the main screen, taking the first entry in the list.
    if(choiceContainer == Containers.Main1)
    {
     if (zombieGO.Count > 0) 
        {
      GameObject zombie = zombieGO[0]; //recupere le premier objet zombie présent dans la liste
      zombie.GetComponent<spriteBehaviorZombie>().Activate() ; //sélectionne le script de comportement du zombie
      zombieGO.RemoveAt(0) ; //supprime le premier de la liste
      }
    }
}

//*********************** FCT POUR APPEL LE CREATEUR D'HUMANTOZOMBIE UNE SEULE FOIS !!**** DANS = awake    *************************
public void CallHumanToZombieInit() 
{
  humanToZombieGO = new List<GameObject>();  
    
    // Same setup as CallZombieInit, but with the human-to-zombie frames, half depth scale and no
    // animation loop started here.
    SpriteImporter si = GameObject.Find("Main Camera").GetComponent<SpriteImporter>(); //transforme le sprite en tableau d'entier

    GameObject zombiesInit = new GameObject();
    zombiesInit.name = ("Sprites Humans to Zombies" );

    for(int ii = 0 ; ii < nbrHumanToZombie ; ii++)
      {
        GameObject ez = EzSprite.CreateAnimate(si.humanToZombie, "human to zombie", new Vector2(3,3), new Vector3( 40, 40, 0.5f )); //creation du tableau de sprite // new Vector2 c'est le centrage en 0.5 = centrage parfait // new Vector3 c'est l'echelle
        spriteBehaviorHumanToZombie zombieInit = ez.AddComponent<spriteBehaviorHumanToZombie>(); //leur donne des fonctions
        ez.transform.parent =  zombiesInit.transform;

        // Inactive until CallHumanToZombiePop activates them.
        zombieInit.desactivate(); //les desactive par defaut.
      }
}

//*********************** FCT POUR APPEL UN ZOMBIEHUMAN A CHAQUE FOIS !! **** DANS = Fct CallActionForEarthClick()    *************************
public void CallHumanToZombiePop()
{ 
    
    // Pops only on the main screen, taking the first entry in the list.
    if(choiceContainer == Containers.Main1)
    {
      if (humanToZombieGO.Count > 0) 
          {
        GameObject humanToZombie = humanToZombieGO[0]; //recupere le premier objet zombie présent dans la liste
          humanToZombie.GetComponent<spriteBehaviorHumanToZombie>().Activate() ; //sélectionne le script de comportement du zombie
          humanToZombieGO.RemoveAt(0) ; //supprime le premier de la liste
          }
    }
}
//*********************** FCT POUR ENVOYER DELETE  ALL     DANS = RESET!    *************************

public IEnumerator GoReset()
{
// Set first, so the red banner shows, saves stop and the options body hides while the request is
// pending.
ifReset = true;
audio.PlayOneShot(soundReset);

yield return StartCoroutine(ResetFromServer());
// If the request failed, ResetFromServer has already cleared ifReset, so saving resumes and local
// data stays.
if(ifReset == false)
	yield break;
 // DeleteAll removes firstLunchingPref too, so the reloaded scene starts like a first run.
 PlayerPrefs.DeleteAll();
 Application.LoadLevel("level001");

}
public void OnApplicationPause(bool pause)
{
// Going to the background saves first, if play is running and no save is in progress, then stops
// play.
if(pause == true) 
	{
	if(letsPlay == true && !ifSaved) //sauvegarde avant l'arriere-plan
		SavePlayerPrefs();
	canCheckFromPause = true;
	letsPlay = false;
	}
else if (pause == false && canCheckFromPause == true)
	{
	// Resuming reloads the scene, so Awake repeats the handshake and offline earnings are worked
	// out again from the server's elapsed time.
	Application.LoadLevel("level001");
	}
}

}

/*
 * Runs the main menu. The continue option shows only when the hasSavedGame flag is set, and
 * starting a new game over a save first asks for confirmation. Both start paths set the static
 * mainScript.newGame flag before loading the Cachiche scene; a static field keeps its value across
 * the scene load.
 */
using UnityEngine;

// handles stuff for intro / main menu. mostly idle behaviors... and loading a new game 
public class introScript : MonoBehaviour {
	public GUIStyle instGUI, buttonGUI;
	public PlayerPrefsX PPX;
    public Transform oldGame, youSure, loading, credits, NoButton, YesButton, bk01, bk02;
	public bool instructionsShowing;
	
	/// <summary>
	/// All popups start hidden; bk01 stays on and bk02 off, which matches instructionsShowing
	/// starting false.
	/// </summary>
	public void Start () {
        if (!PlayerPrefsX.GetBool("hasSavedGame"))
            oldGame.gameObject.SetActive(false);
        youSure.gameObject.SetActive(false);
        NoButton.gameObject.SetActive(false);
        YesButton.gameObject.SetActive(false);
        loading.gameObject.SetActive(false);
        this.credits.gameObject.SetActive(false);
        bk02.gameObject.SetActive(false);
	}
	
	public void Update () {
		// Escape quits from the menu at any time.
		if (Input.GetKeyUp ("escape"))
			Application.Quit ();
	}
	
	/// <summary>
	/// notSure hides the confirmation popup and showLoading shows the loading panel before
	/// LoadLevel runs.
	/// </summary>
	public void beginNewGame() {
		notSure();
		showLoading();
		mainScript.newGame = true;
		Application.LoadLevel("Cachiche");
	}
	
	public void beginOldGame() {
		notSure();
		showLoading();
		mainScript.newGame = false;
		Application.LoadLevel("Cachiche");
	}
	
	public void quit() {
		Application.Quit ();
	}
	
	/// <summary>
	/// With no save there is nothing to overwrite, so a new game starts straight away; otherwise
	/// the Yes/No popup is shown.
	/// </summary>
	public void askSure() {
        if (!PlayerPrefsX.GetBool("hasSavedGame")) {
            beginNewGame();
        } else {
            youSure.gameObject.SetActive(true);
            NoButton.gameObject.SetActive(true);
            YesButton.gameObject.SetActive(true);
        }
	}
	
	public void notSure() {
        youSure.gameObject.SetActive(false);
        NoButton.gameObject.SetActive(false);
        YesButton.gameObject.SetActive(false);
	}
	
	public void showLoading() {
        loading.gameObject.SetActive(true);
	}
	
	public void showCredits() {
        this.credits.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// The else-if always matches when the first test fails, so each call flips between the two
	/// backgrounds.
	/// </summary>
	public void showInstructions() {
		if (instructionsShowing) { // if it's up
			instructionsShowing = false; // take it down
			bk01.gameObject.SetActive(true);
			bk02.gameObject.SetActive(false);
		} else if (!instructionsShowing) { // if it's not up
			instructionsShowing = true; // bring it up
			bk02.gameObject.SetActive(true);
			bk01.gameObject.SetActive(false);
		}
	}
	
	public void Main () {
		PPX = this.gameObject.GetComponent<PlayerPrefsX>();
		oldGame = GameObject.Find ("oldGame").transform;
		youSure = GameObject.Find ("YouSure?").transform;
		loading = GameObject.Find ("loading").transform;
		credits = GameObject.Find ("credits").transform;
		NoButton = GameObject.Find ("NoButton").transform;
		YesButton = GameObject.Find ("YesButton").transform;
		bk01 = GameObject.Find ("Texture01noInst").transform;
		bk02 = GameObject.Find ("Texture02inst").transform;
	}
}

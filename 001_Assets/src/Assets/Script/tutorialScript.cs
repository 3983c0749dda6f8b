using UnityEngine;

// shows the game's hints and messages on screen, one at a time, for a few seconds
public class tutorialScript : MonoBehaviour {
	public string[] tutText = new string[81];	//the messages
	public bool[] tryShow = new bool[81];	//set by other scripts to ask for a message
	public bool[] isShowing = new bool[81];
	public bool[] hasShown = new bool[81];
	public string text;	//what is on screen
	public bool displayingText;
	public int showing;
	public float showTime = 5;
	public float hideTime;
	public GUIStyle tutGUI;
	bool[] askedBefore = new bool[81];	//asked for on the last frame

	public void Awake() {
		loadTexts();
	}

	public void Update() {
		//the lowest new request wins; asking again for the message on screen keeps it there; a request
		//repeated from the last frame (a reminder) only shows its message when nothing else is showing
		int next = -1;
		for (int i = 0; i < tryShow.Length; i++) {
			bool repeated = askedBefore[i];
			askedBefore[i] = tryShow[i];
			if (tryShow[i]) {
				tryShow[i] = false;
				if (displayingText && i == showing) {
					text = tutText[i];
					hideTime = Time.time + showTime;
				}
				else if (next < 0 && (!repeated || !displayingText)) next = i;
			}
		}
		if (next >= 0) {
			for (int n = 0; n < isShowing.Length; n++) isShowing[n] = false;
			showing = next;
			text = tutText[next];
			isShowing[next] = true;
			hasShown[next] = true;
			displayingText = true;
			hideTime = Time.time + showTime;
		}
		if (displayingText && (Time.time > hideTime || !isShowing[showing])) {
			isShowing[showing] = false;
			displayingText = false;
			text = "";
		}
	}

	public void OnGUI() {
		if (displayingText)
			GUI.Box(new Rect(0, Screen.height - 100, Screen.width, 100), text, tutGUI);
	}

	public void loadTexts() {
		for (int i = 0; i < tutText.Length; i++) tutText[i] = "";
		tutText[0] = "Your camera was knocked out of your hands.";
		tutText[1] = "You have your camera back.";
		tutText[2] = "You found a flashlight. Press [F] to turn it on and off.";
		tutText[3] = "Press [E] to show your photos.";
		tutText[4] = "Niche run.";	//niche run
		tutText[5] = "Your camera is full. Delete some photos in the pause menu.";
		tutText[6] = "Click to take a picture.";
		tutText[7] = "Hold [Shift] to run.";
		tutText[9] = "They have seen enough photos.";
		tutText[10] = "Letter from the forest.";	//letter from the forest
		tutText[11] = "Tag 1 of 16.";
		tutText[12] = "Tag 2 of 16.";
		tutText[13] = "Tag 3 of 16.";
		tutText[14] = "Tag 4 of 16.";
		tutText[15] = "Tag 5 of 16.";
		tutText[16] = "Tag 6 of 16.";
		tutText[17] = "Tag 7 of 16.";
		tutText[18] = "Tag 8 of 16.";
		tutText[19] = "Tag 9 of 16.";
		tutText[20] = "Tag 10 of 16.";
		tutText[21] = "Tag 11 of 16.";
		tutText[22] = "Tag 12 of 16.";
		tutText[23] = "Tag 13 of 16.";
		tutText[24] = "Tag 14 of 16.";
		tutText[25] = "Tag 15 of 16.";
		tutText[26] = "Tag 16 of 16.";
		tutText[27] = "Poster 1 of 12.";
		tutText[28] = "Poster 2 of 12.";
		tutText[29] = "Poster 3 of 12.";
		tutText[30] = "Poster 4 of 12.";
		tutText[31] = "Poster 5 of 12.";
		tutText[32] = "Poster 6 of 12.";
		tutText[33] = "Poster 7 of 12.";
		tutText[34] = "Poster 8 of 12.";
		tutText[35] = "Poster 9 of 12.";
		tutText[36] = "Poster 10 of 12.";
		tutText[37] = "Poster 11 of 12.";
		tutText[38] = "Poster 12 of 12.";
		tutText[39] = "Account of the earthquake, 1 of 11.";
		tutText[40] = "Account of the earthquake, 2 of 11.";
		tutText[41] = "Account of the earthquake, 3 of 11.";
		tutText[42] = "Account of the earthquake, 4 of 11.";
		tutText[43] = "Account of the earthquake, 5 of 11.";
		tutText[44] = "Account of the earthquake, 6 of 11.";
		tutText[45] = "Account of the earthquake, 7 of 11.";
		tutText[46] = "Account of the earthquake, 8 of 11.";
		tutText[47] = "Account of the earthquake, 9 of 11.";
		tutText[48] = "Account of the earthquake, 10 of 11.";
		tutText[49] = "Account of the earthquake, 11 of 11.";
		tutText[50] = "He has spoken about the earthquake.";	//when play has spoken about earthquake he stops
		tutText[51] = "The bar guy.";	//bar guy
		tutText[52] = "A spooky gesture.";	//first gesture at the lake
		tutText[53] = "Another spooky gesture.";	//second gesture
		tutText[54] = "The fishing shed.";	//the fishing shed
		tutText[55] = "Take some pictures first.";	//the prompt telling pictures are required
		tutText[56] = "Take more pictures first.";	//not enough pictures prompt
		tutText[57] = "The dock.";	//dock str any picture field
		tutText[58] = "The dock's list.";	//dock list
		tutText[59] = "New journal entry. Press [J] to read your journal.";
		tutText[60] = "Dock record 1 of 2.";
		tutText[61] = "Dock record 2 of 2.";
		tutText[62] = "Press [C] to crouch.";
		tutText[63] = "The spiritual tree, 1 of 3.";
		tutText[64] = "The spiritual tree, 2 of 3.";
		tutText[65] = "The spiritual tree, 3 of 3.";
		tutText[66] = "Game saved.";
		tutText[67] = "Something made a sound.";	//soundInitiate's text
		tutText[69] = "Get a map. Press [Tab] to look at it.";
		tutText[70] = "[W][A][S][D] walk, [Shift] run, [C] crouch, click to take a picture, [E] show photos, [Esc] pause, [J] journal, [Tab] map, [-] [=] brightness";
		tutText[71] = "Your first picture.";	//first picture taken
		tutText[72] = "Pancho and Tonino.";	//pancho e tonino
		tutText[73] = "Pancho and Tonino again.";
		tutText[74] = "The sunset, 1 of 4.";
		tutText[75] = "The sunset, 2 of 4.";
		tutText[76] = "The sunset, 3 of 4.";
		tutText[77] = "The sunset, 4 of 4.";
		tutText[78] = "The doctor of the impossible.";	//medico do imposible
		tutText[79] = "Brightness: 5";
		tutText[80] = "Press [H] for help.";
	}

	public void Main() {}
}

/*
 * Keeps the in-game journal: diary entries fed by timed thoughts and by observations flagged in
 * MS.observed, plus a to-do list whose tasks unlock in groups as they are completed. Start sizes
 * and blanks the arrays on a new game, while on a continued game saveGame fills them. It then
 * loads the fixed texts and schedules three repeating checks. Each check appends text into entry
 * or items and raises tutorial prompt 59, and Update cancels them all once the game is ending.
 */
using UnityEngine;

public class realJournal : MonoBehaviour {
	public string[] entry;
	public int numSpaces;
	public int numEntries;

	public string[] thought;
	public bool[] thoughtWrit;
	public int numThoughts;

	public string[] observation;
	public bool[] obsWrit;
	public int numObs;

	public string[] items;
	public int numPossible;
	public int numItems;
	
	public string[] future;
	public int[] futureWrit;
	public int numFuture;

	public Transform mainScriptObject;
	public mainScript MS;
	public tutorialScript tutorial;

	public int i;
	public int n;

	public Transform scrollbar;
	public UIScrollBar scrollScript;

	public Transform canvas;

	// Use this for initialization
	public void Start () {
		// These counts must match the text arrays loaded below: 24 observations, 17 thoughts and
		// 21 tasks. Entries hold up to 1000 lines and items up to 100.
		numObs = 24;
		numThoughts = 17;
		numFuture = 21;
		numPossible = 100;
		numSpaces = 1000;
			if (mainScript.newGame) {
		entry = new string[numSpaces];
				for (i = 0; i < numSpaces; i++) {
					entry[i] = "";
				}

		items = new string[numPossible];
				for (i = 0; i < numPossible; i++) {
					items[i] = "";
				}
		MS.todoDone = new bool[numFuture];
		for(i = 0; i < numFuture; i++) {
			MS.todoDone[i] = false;
		}
		MS.observed = new bool[numObs];
		for(n = 0; n < numObs; n++) {
			MS.observed[n] = false;
		}
		obsWrit = new bool[numObs];
		for(i = 0; i < numObs; i++) {
			obsWrit[i] = false;
		}
		thoughtWrit = new bool[numThoughts];
		for(i = 0; i < numThoughts; i++) {
			thoughtWrit[i] = false;
		}
		futureWrit = new int[numFuture];
		for(int x = 0; x < numFuture; x++) {
			futureWrit[x] = 0;
		}
	}

	loadObservations();
	loadthoughts();
	loadTodo();

	// Thoughts start 30 seconds in and then come every 300 seconds. The to-do list is checked
	// every second from 1 second, and observations every 3 seconds from the start.
	InvokeRepeating("writeThoughts", 30, 300);
	InvokeRepeating("updateTodo", 1, 1);
	InvokeRepeating("updateObservations", 0, 3);

	// The journal canvas starts hidden.
	canvas.gameObject.SetActive(false);
}
	
	// Update is called once per frame
	public void Update () {
		if(MS.gameEnding) {
			// CancelInvoke with no argument stops all three repeating calls on this component.
			CancelInvoke();
			enabled = false;
		}
	}

	/// <summary>
	/// Appends one thought per call, the lowest-indexed one not yet written, wrapped in newlines.
	/// Thoughts go out in index order, so once the last is written all are, and the guard blocks
	/// further calls. All 17 take 30 + 16 × 300 = 4830 seconds.
	/// </summary>
	public void writeThoughts () {
		if ((numEntries < numSpaces) && (!thoughtWrit[numThoughts -1])) {
			for(int i = 0; i < numThoughts; i++) {
				if (!thoughtWrit[i]) {
					entry[numEntries] = "\n";
					entry[numEntries] += thought[i];
					entry[numEntries] += "\n";
					numEntries ++;
					thoughtWrit[i] = true;
					tutorial.tryShow[59] = true;
					break;
				}
			}
		}
	}

	public void loadthoughts() {
		thought = new string[numThoughts];
		thought[0] = "There's definitely an element of tourism beginning here, but I figure if I go out at night after the tourists have gone home and leave the city center, I'll find something interesting.";
		thought[1] = "What's my goal here? To find the source of whatever power this town may have, through its history, the convergence of spiritual energies, whatever. I also like wandering around strange places at night and feeling like a weirdo. Maybe I'll see some ghosts!";
		thought[2] = "Unnaturally wide-awake.";
		thought[3] = "Just mispronounced Cachiche. Oops. Cah-CHEE-chay. Also, brujo is broo-ho. I heard a tourist say 'bruno' - ha!";
		thought[4] = "Haven't seen anything for a while.";
		thought[5] = "Too much writing.";
		thought[6] = "The things people leave lying around!";
		thought[7] = "I can't tell if people actually see ghosts in my pictures or if they're joking.";
		thought[8] = "I feel like I keep ending up in places where I'm not supposed to be.";
		thought[9] = "Heard some interesting conversations.";
		thought[10] = "Finding I just can't climb over the sorts of things I could when I was younger.  It's a little unnerving.";
		thought[11] = "I feel like I could just sit on any corner and watch the world go by.";
		thought[12] = "It's so quiet, if I just took off my clothes and started running, I wonder how long I could go before someone noticed.";
		thought[13] = "I hate it when people seem suspicious of me.";
		thought[14] = "Can't wait to be in bed!";
		thought[15] = "I was so anxious on the bus ride over here.  Slowly becoming less nervous.";
		thought[16] = "Is it starting to get brighter?  Is the night almost over?";
	}

	public void loadObservations() {
			observation = new string[numObs];
			observation[0] = "I see people along the path through the trees.";
			observation[1] = "I'll have to get shots for this.";
			observation[2] = "I met a tourist from Lima named Aldo.";
			observation[3] = "There are a couple of kids hanging out around the Julia statue who recite the story of her curing the kid with the stutter and him becoming a politician.  I wonder if I could get people to tell made up stories.";
			observation[4] = "Why am I knocking on random doors?  What do I expect to happen?";
			observation[5] = "There is something wrong with me.";
			observation[6] = "Oh my God, I'm so embarrassed.";
			observation[7] = "I met a nurse named Sofia who works at the local health center.";
			observation[8] = "I hope I can find my way back!";
			observation[9] = "My camera is hungry.";
			observation[10] = "Balzac believed that his body was made up of a number of layers, and one was used up each time someone photographed him.";
			observation[11] = "Feeling really uncomfortable now.  Like I'm hot on the inside.";
			observation[12] = "Looks abandoned, totally cleaned out.";
			observation[13] = "I need a flashlight.";
			observation[14] = "I met someone else who works at the brujo's restaurant.";
			observation[15] = "I met the daughter of the witch from the statue.";
			observation[16] = "There was a person in the rubble!";
			observation[17] = "El brujo seems to be everywhere!";
			observation[18] = "Talked to Don Miguel outside of his restaurant.";
			observation[19] = "Met the witch Julia's grandson, hanging out with his mom.";
			observation[20] = "Daniel is Don Miguel's bartender and cook.";
			observation[21] = "Going to look for a taxi to jump in and go somewhere.";
			observation[22] = "Found some people!  This might be useful...";
			observation[23] = "I have a funny taste in my mouth.";
	}

	/// <summary>
	/// Adds at most one observation per call: the lowest index flagged in MS.observed and not yet
	/// written. Three observations flagged at once reach the journal over three ticks, 3 seconds
	/// apart.
	/// </summary>
	public void updateObservations () {
		for (int o = 0; o < numObs; o++) {
			if (!obsWrit[o] && MS.observed[o]) {
				entry[numEntries] = "\n";
				entry[numEntries] += observation[o];
				entry[numEntries] += "\n";
				numEntries ++;
				obsWrit[o] = true;
	
				// The journal prompt is raised only when the tutorial is not already showing text.
				if (!tutorial.displayingText) {
					tutorial.tryShow[59] = true;
				}
				break;
			}
		}
	}

	/// <summary>
	/// Tasks come in groups of three, except the last groups of two (18, 19) and one (20), matching
	/// the unlocking steps in updateTodo.
	/// </summary>
	public void loadTodo() {
		future = new string[numFuture];
		future[0] = "Find Don Miguel Angel and his restaurant.";
		future[1] = "Start taking pictures tonight.";
		future[2] = "Show them to people.";
		
		future[3] = "Find something from home.";
		future[4] = "Show someone something they’ve never seen before.";
		future[5] = "Find out about a place you haven’t been.";
		
		future[6] = "Find a place where someone else saw something.";
		future[7] = "Take a picture of something that gives you deja vu.";
		future[8] = "Show someone a picture from home.";
		
		future[9] = "Record before and after.";
		future[10] = "Retake a photo that you deleted.";
		future[11] = "Let your unconscious decide what to photograph next.";
		
		future[12] = "Get photographed.";
		future[13] = "Take a picture of something you want explained by someone in particular.";
		future[14] = "Help someone understand what you're doing.";
		
		future[15] = "Return to a location you've previously been but had forgotten about.";
		future[16] = "Take a picture of something that assumes the shape of something else.";
		future[17] = "Get an alternate interpretation of a photo.";
		
		future[18] = "Uncover something.";
		future[19] = "Photograph the exit.";
		future[20] = "Go home.";
	}
	
	/// <summary>
	/// futureWrit holds each task's state: 0 not listed, 1 listed, 2 done and crossed off, 3 done
	/// with its group having unlocked the next. The guard stops all checks once the final task
	/// reaches 2 or the item count reaches 100.
	/// </summary>
	public void updateTodo() {
		if ((numItems < numPossible) && futureWrit[numFuture -1] != 2) {
			for(int t = 0; t < numFuture; t++) {
				if ((futureWrit[t] == 1)&&(MS.todoDone[t])) {
					// A done task's line is rewritten in place at its own index, with X replacing
					// the indent addTodo gave it.
					items[t] = "X ";
					items[t] += future[t];
					items[t] += "\n";
					futureWrit[t] = 2;
				}
				// A task completed before it is listed does not count, so its done flag is
				// cleared. Index 10 is the exception: its flag is kept until the task appears.
				if ((futureWrit[t] == 0)&&(MS.todoDone[t])&&(t != 10)) {
					MS.todoDone[t] = false;
				}
			}
			// Lists the first group while none of it has been listed; addTodo skips any task
			// already past 0.
			if ((futureWrit[0] == 0)&&(futureWrit[1] == 0)&&(futureWrit[2] == 0)) {
				addTodo(0);
				addTodo(1);
				addTodo(2);
			}
			// When a whole group is done, the next group is listed and the finished one moves to 3
			// so this step fires once. For example, tasks 0, 1 and 2 at 2 list tasks 3, 4 and 5,
			// and numItems rises by 3.
			if((futureWrit[0] == 2)&&(futureWrit[1] == 2)&&(futureWrit[2] == 2)) {
				addTodo(3);
				addTodo(4);
				addTodo(5);
				futureWrit[0] = futureWrit[1] = futureWrit[2] = 3;
			}
			if((futureWrit[3] == 2)&&(futureWrit[4] == 2)&&(futureWrit[5] == 2)) {
				addTodo(6);
				addTodo(7);
				addTodo(8);
				futureWrit[3] = futureWrit[4] = futureWrit[5] = 3;
			}
			if((futureWrit[6] == 2)&&(futureWrit[7] == 2)&&(futureWrit[8] == 2)) {
				addTodo(9);
				addTodo(10);
				addTodo(11);
				futureWrit[6] = futureWrit[7] = futureWrit[8] = 3;
			}
			if((futureWrit[9] == 2)&&(futureWrit[10] == 2)&&(futureWrit[11] == 2)) {
				addTodo(12);
				addTodo(13);
				addTodo(14);
				futureWrit[9] = futureWrit[10] = futureWrit[11] = 3;
			}
			if((futureWrit[12] == 2)&&(futureWrit[13] == 2)&&(futureWrit[14] == 2)) {
				addTodo(15);
				addTodo(16);
				addTodo(17);
				futureWrit[12] = futureWrit[13] = futureWrit[14] = 3;
			}
			if((futureWrit[15] == 2)&&(futureWrit[16] == 2)&&(futureWrit[17] == 2)) {
				addTodo(18);
				addTodo(19);
				futureWrit[15] = futureWrit[16] = futureWrit[17] = 3;
			}
			if((futureWrit[18] == 2)&&(futureWrit[19] == 2)) {
				addTodo(20);
				futureWrit[18] = futureWrit[19] = 3;
			}
		}
	}

	/// <summary>
	/// Writes task i to its own slot in items, so slot order follows task numbers rather than the
	/// order added. Only a task still at 0 is added, so repeat calls neither duplicate it nor
	/// recount numItems.
	/// </summary>
	public void addTodo(int i) {
		if (futureWrit[i] == 0) {
			items[i] = "   ";
			items[i] += future[i];
			items[i] += "\n";
			futureWrit[i] = 1;
			numItems ++;
		}
	}

	/// <summary>
	/// Caches the main script, tutorial and canvas references that Start and the repeating checks
	/// use.
	/// </summary>
	public void Main() {
		mainScriptObject = GameObject.Find("mainScriptObject").transform;
		MS = mainScriptObject.GetComponent(typeof(mainScript)) as mainScript;
		tutorial = mainScriptObject.gameObject.GetComponent(typeof(tutorialScript)) as tutorialScript;
		canvas = GameObject.Find("Canvas").transform;
	}
}

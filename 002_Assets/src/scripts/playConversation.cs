/*
 * Shows overheard-conversation subtitles for one spot in the scene. Awake looks up, by object
 * name, the shared subtitle component, the player, the main script, the tutorial script and the
 * event-state store. Each frame Update measures the player's distance. While the player is within
 * listenDist, whichConv picks a script and Fire1 is not held, it runs at most one timed step,
 * writing text and speaker into that subtitle component. Each script reads and writes one
 * ES.@event flag, which both cancels it early and marks it done. LateUpdate styles the subtitles
 * and, when cameraStartles is set, lets a Fire1 press end the conversation and destroy this
 * object.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class playConversation : MonoBehaviour
{
	/// <summary>
	/// Transform of the scene object named "overheardConv", found in Main; it is kept only to reach
	/// its showConversation component.
	/// </summary>
	public Transform overHeard;
	/// <summary>
	/// Subtitle component on that named object; every instance of this class looks up the same
	/// object by name, so they share it. Update toggles its enabled flag each frame and writes its
	/// text and speaker index on each step.
	/// </summary>
	public showConversation conv;
	/// <summary>
	/// Distance in world units from this object to the player; recomputed at the start of each
	/// Update and reused unchanged by LateUpdate in the same frame.
	/// </summary>
	public float dist;
	/// <summary>
	/// Compared with a strict less-than against dist, so a value of 0 or below means the
	/// conversation is never heard and never scared off.
	/// </summary>
	public int listenDist;//how close player needs to be to hear conversations

	/// <summary>
	/// Selects the scripted branch in Update; branches exist for 1–4, 6–13 and 15–22, and any other
	/// positive value keeps the subtitles enabled but runs no step. Every branch sets it back to 0
	/// when it finishes or is cancelled, which hides the subtitles from the next frame on.
	/// </summary>
	public int whichConv;//which conversation? 0 - nothing
	/// <summary>
	/// Step index inside the current conversation, incremented once per step; spoken lines mostly
	/// sit on even steps and blanks on odd ones. Every branch expects to start from 0, and within
	/// this class only Start sets it to 0.
	/// </summary>
	public int convPart;//is conversation ongoing
	/// <summary>
	/// Whole seconds a spoken line stays up; some lines use phraseTime/2 or phraseTime*2, and the
	/// halving is integer division, so 5 gives 2 and 1 gives 0.
	/// </summary>
	public int phraseTime;//how long to leave words on screen
	/// <summary>
	/// Whole seconds of blank subtitle between lines, also scaled by /2 or *2 in places; with
	/// pauseTime 1 a halved pause is 0 and lasts only until the next frame in which Time.time has
	/// moved past it.
	/// </summary>
	public int pauseTime;//then wait this long
	/// <summary>
	/// Absolute Time.time after which the next step may run. Because it is absolute, time spent out
	/// of range or holding Fire1 still counts: if listening resumes after this moment, the next
	/// step runs on the first eligible frame.
	/// </summary>
	public float nextPhrase;

	/// <summary>
	/// Set to true whenever a conversation finishes, is cancelled or is scared off; this class
	/// writes it but never reads it or sets it back to false.
	/// </summary>
	public bool convEnded;
	
	
	/// <summary>
	/// Player transform found under the name "PLAYER"; its position is the other end of the dist
	/// measurement.
	/// </summary>
	public Transform PC;//player
	/// <summary>
	/// Turns on the scare-off check in LateUpdate; when false, holding Fire1 only hides the
	/// subtitles and freezes stepping.
	/// </summary>
	public bool cameraStartles;
	
	
	/// <summary>
	/// Object named "mainScriptObject"; MS and ES are both taken from it.
	/// </summary>
	public Transform mainScriptObject;
	/// <summary>
	/// Supplies the crouching flag and the observed array that LateUpdate reads and writes when
	/// people are scared off.
	/// </summary>
	public mainScript MS;
	/// <summary>
	/// Taken from the same object as MS; LateUpdate overwrites one entry of its tutText array.
	/// </summary>
	public tutorialScript tutorial;
	public eventStates ES;

	/// <summary>
	/// Unity calls Awake before Start, so conv is already assigned when Start writes its
	/// placeholder text.
	/// </summary>
	public void Awake ()
	{
		Main();
	}

	/// <summary>
	/// Resolves every reference by object name. GameObject.Find returns null for a missing or
	/// inactive object, so a renamed or disabled object makes the following .transform access throw
	/// and leaves the fields after it unassigned.
	/// </summary>
	public void Main ()
	{
		overHeard = GameObject.Find("overheardConv").transform;
		// Non-generic GetComponent with a cast; if the component is absent the cast yields null,
		// and the first use of conv in Start or Update throws.
		conv = (showConversation)overHeard.GetComponent(typeof(showConversation));
		PC = GameObject.Find("PLAYER").transform;
		mainScriptObject = GameObject.Find("mainScriptObject").transform;
		MS = (mainScript)mainScriptObject.GetComponent(typeof(mainScript));
		// tutorialScript is read from the object MS sits on, which is the same object as
		// mainScriptObject.
		tutorial = (tutorialScript)MS.gameObject.GetComponent(typeof(tutorialScript));
		ES = (eventStates)mainScriptObject.GetComponent(typeof(eventStates));
	}

	/// <summary>
	/// Puts placeholder text into the shared subtitle component and starts the step counter at 0.
	/// The placeholder is visible only once Update enables conv, and the first step of any branch
	/// replaces it.
	/// </summary>
	public void Start ()
	{
		conv.text = "Ahem.";
		convPart = 0;
	}

	/// <summary>
	/// Runs every frame: hide, measure, then, when allowed, run at most one step. A step writes the
	/// text, sets the speaker index on spoken lines, moves nextPhrase forward and adds one to
	/// convPart; the last step of a branch clears whichConv and sets that branch's event flag.
	/// </summary>
	public void Update ()
	{
		// Hiding by default each frame means that leaving range, clearing whichConv or holding
		// Fire1 hides the text with no further code; only the branch below turns it back on.
		conv.enabled = false;//subtitles are hidden to players who are too far away
		dist = Vector3.Distance(transform.position,PC.position);//how far player is from audio source
		
		//if the player is close enough and an event is happening to hear that event's conversation
		if(dist < listenDist && whichConv > 0 && !Input.GetButton("Fire1"))
		{
			// Enabled before the timer check, so the current line stays visible for its whole hold
			// time and not only on the frame it was written. Holding Fire1 skips this whole block,
			// so the text hides and no step runs until it is released.
			conv.enabled=true;
			//wait until the current phrase or pause is over
			if(Time.time > nextPhrase)
			//1: "Money's not important to me."
			if(whichConv==1){
				// Conversation 1 uses event index 8. Even steps 0–20 show a line and odd steps
				// 1–21 blank it; the two replies from speaker 1 are held phraseTime/2 and followed
				// by a doubled pause. With phraseTime 4 and pauseTime 2 the exchange lasts
				// 36+2+4+18+2+4 = 66 seconds before step 22 closes it.
				if(ES.@event[8]==1){//canceled by player pressing tab
					// Cancellation writes an empty string, while the blank steps write a single
					// space.
					conv.text=string.Empty;
					whichConv=0;
					convEnded=true;
				}
				else{
					if(convPart==0){
						convPart=convPart+1;
						// Each hold is added to the Time.time of the frame the step actually ran,
						// not to the previous deadline, so lateness from frame timing or
						// interruptions never piles up.
						nextPhrase = Time.time + phraseTime;
						// Spoken steps set the speaker index; blank steps leave conv.speaker as it
						// was.
						conv.speaker = 0;
						conv.text="Money's not important to me.";}
					else if(convPart==1){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==2){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="It will just be for people to come and have fun.";}
					else if(convPart==3){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==4){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="A mystical experience.";}
					else if(convPart==5){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==6){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Sand buggies on the dunes...";}
					else if(convPart==7){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==8){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Lights and dancing at night.";}
					else if(convPart==9){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==10){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Horses taking people back to town.";}
					else if(convPart==11){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==12){
						convPart=convPart+1;
						// Integer halving: with phraseTime 5 this short reply is held 2 seconds,
						// and with phraseTime 1 it is held 0 seconds, only until the next frame.
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 1;
						conv.text="Yeah.";}
					else if(convPart==13){
						convPart=convPart+1;
						// The pause after the short reply is doubled, so with pauseTime 2 the text
						// stays blank for 4 seconds.
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==14){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="I'm going to buy a mobile home.";}
					else if(convPart==15){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==16){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Take it all over South America.";}
					else if(convPart==17){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==18){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Then North America.";}
					else if(convPart==19){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==20){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 1;
						conv.text="Mmmm hmmm.";}
					else if(convPart==21){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}

					else if(convPart==22){
						// The closing step sets no new nextPhrase, so it runs on the first
						// eligible frame after step 21's pause ends.
						conv.text=string.Empty;		//end conversation
						whichConv=0;
						convEnded=true;
						// Once this flag is 1, any later switch back to whichConv 1 is ended at
						// once by the check at the top of this branch.
						ES.@event[8]=1;
					}
				}
			}
			//2: "How did you get in here?"

			else if(whichConv==2){
				// Conversation 2 uses event index 12. With phraseTime 4 and pauseTime 2 its steps
				// total 33 seconds: short lines at 2 seconds, long ones at 4, and a 1-second
				// halved pause at step 9.
				if(ES.@event[12]==1){//canceled by player pressing tab
					conv.text=string.Empty;
					whichConv=0;
					convEnded=true;
				}
				else{
					if(convPart==0){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 0;
						conv.text="How did you get in here?";}
					else if(convPart==1){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==2){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 1;
						conv.text="The door was unlocked.";}
					else if(convPart==3){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==4){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="I talked to somebody today who said they came here to take pictures of ghosts.";}
					else if(convPart==5){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==6){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 0;
						conv.text="Oh... yeah.";}
					else if(convPart==7){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==8){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 1;
						conv.text="They asked me how to get out to the devil's house.";}
					else if(convPart==9){
						convPart=convPart+1;
						// Halved pause: with pauseTime 3 this is 1 second, and with pauseTime 1 it
						// is 0, lasting only one frame.
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==10){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="I told them I'd take them, then they turned around and I saw that they had a tail.";}
					else if(convPart==11){
						convPart=convPart+1;
						// Speaker 0 answers straight after speaker 1's line with no blank step
						// between, so this odd step holds a line rather than a pause.
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 0;
						conv.text="Ha.";}
					else if(convPart==12){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						// Steps 12 and 13 are two blanks in a row, giving pauseTime plus
						// pauseTime*2 of silence, e.g. 2 + 4 = 6 seconds, before the end.
						conv.text=" ";}
					else if(convPart==13){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}

					else if(convPart==14){
						// The conversation is over once whichConv is 0; the next Update hides
						// conv.
						conv.text=string.Empty;		//end conversation
						whichConv=0;
						convEnded=true;
						ES.@event[12]=1;//this optional event is finished
					}
				}
			}
			//3: "It's too dark in here."

			else if(whichConv==3){
				// Conversation 3 uses event index 13: three lines, each followed by a blank, the
				// last blank doubled; with phraseTime 4 and pauseTime 2 that is 2+2+2+2+4+4 = 16
				// seconds.
				if(ES.@event[13]==1){//canceled by player pressing tab
					conv.text=string.Empty;
					whichConv=0;
					convEnded=true;
				}
				else{
					if(convPart==0){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 0;
						conv.text="It's too dark in here.";}
					else if(convPart==1){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==2){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 0;
						conv.text="That looks like an owl.";}
					else if(convPart==3){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==4){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						// The bracketed word is shown on screen as part of the text.
						conv.text="It's a [unintelligible].  I found it in a bush.";}
					else if(convPart==5){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}

					else if(convPart==6){
						conv.text=string.Empty;		//end conversation
						whichConv=0;
						convEnded=true;
						// Marks conversation 3 done, so reassigning whichConv 3 ends it at once
						// through the check above.
						ES.@event[13]=1;
					}
				}
			}

			//4: "I just had my fortune told..."

			else if(whichConv==4){
				// Conversation 4 uses event index 9; the long account is split over steps 8 and
				// 10, so each half is held a full phraseTime.
				if(ES.@event[9]==1){//canceled by player pressing tab
					conv.text=string.Empty;
					whichConv=0;
					convEnded=true;
				}
				else{
					if(convPart==0){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 0;
						conv.text="I just had my fortune told today.";}
					else if(convPart==1){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==2){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 1;
						conv.text="Oh yeah?";}
					else if(convPart==3){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==4){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						// Full phraseTime for the longest line in this branch; lines are not timed
						// by their length, only by the per-step multiplier.
						conv.text="The brujo looked at me and knew I had a fever without touching me.  I was impressed.";}
					else if(convPart==5){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==6){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 1;
						conv.text="Wow.";}
					else if(convPart==7){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==8){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Then I realized he had passed me something to drink and I gave it back to him...";}
					else if(convPart==9){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==10){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="...he had probably touched the cup after I had finished drinking and felt how warm it was.";}
					else if(convPart==11){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}

					else if(convPart==12){ //end conversation
						whichConv=0;
						conv.text=" ";
						convEnded=true;
						ES.@event[9]=1;
					}
				}
			}

			else if(whichConv==6){//it's a bad dream, hard to hear what they're saying
				// Conversation 6 neither reads nor writes an event flag. Step 0 shows an empty
				// string for phraseTime seconds with no speaker set, and step 1 ends it.
				if(convPart==0){
					convPart=convPart+1;
					nextPhrase = Time.time + phraseTime;
					// No speaker index is set here, so conv.speaker keeps whatever the previous
					// conversation left.
					conv.text=string.Empty;}
				else if(convPart==1){
					whichConv=0;
					conv.text=" ";
					// Unlike the other branches, the end of conversation 6 records nothing in ES.
					convEnded=true;
				}
			}
			
			//7: "Hey man, how are you doing?"

			else if(whichConv==7){ 
				// Conversation 7 uses event index 11 and is the longest branch in steps: 28 lines
				// on even steps 0–54 across speakers 0, 1 and 2, ending at step 56.
				if(ES.@event[11]==1){//canceled by player pressing tab
					conv.text=string.Empty;
					whichConv=0;
					convEnded=true;
				}
				else{
					if(convPart==0){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Hey man, how are you doing?";}
					else if(convPart==1){
						convPart=convPart+1;
						// Pauses here are mostly pauseTime/2; step 41 has the one full pause and
						// step 55 the doubled closing pause. With phraseTime 4 and pauseTime 2 the
						// branch totals 116 seconds of lines and 32 of pauses, 148 in all.
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==2){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 2;
						conv.text="I just ordered us a round.";}
					else if(convPart==3){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==4){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="Yeah, that's good.";}
					else if(convPart==5){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==6){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="I'm alright.";}
					else if(convPart==7){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==8){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						// A long line still gets the same phraseTime as one-word lines; only step
						// 54 is given a doubled hold.
						conv.text="I feel like I can't leave the house for a minute or something might happen.";}
					else if(convPart==9){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==10){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="You get any more sleep last night?";}
					else if(convPart==11){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==12){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 2;
						conv.text="Yeah, I had to drag him out by the hair.";}
					else if(convPart==13){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==14){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="Not a whole lot.";}
					else if(convPart==15){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==16){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Still not ready to start taking pills?";}
					else if(convPart==17){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==18){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 2;
						conv.text="You know that's made out of chick peas, right?";}
					else if(convPart==19){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==20){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="Let's play?";}
					else if(convPart==21){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==22){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 2;
						conv.text="5... Jack.";}
					else if(convPart==23){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==24){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="Okay.";}
					else if(convPart==25){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==26){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Oh come on.";}
					else if(convPart==27){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==28){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 2;
						conv.text="There you go.";}
					else if(convPart==29){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==30){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 2;
						conv.text="Oh! 3, that's not possible.";}
					else if(convPart==31){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==32){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Ha ha, alright.";}
					else if(convPart==33){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==34){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 2;
						conv.text="7... 9.";}
					else if(convPart==35){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==36){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Okay, I'm done.";}
					else if(convPart==37){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==38){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 2;
						conv.text="10.";}
					else if(convPart==39){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==40){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="Sigh.";}
					else if(convPart==41){
						convPart=convPart+1;
						// The only full-length pause in this branch, placed before speaker 0's
						// remark about the weather.
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==42){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Sun's supposed to come out tomorrow.";}
					else if(convPart==43){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==44){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 2;
						conv.text="1... 10.  Come on, everything!";}
					else if(convPart==45){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==46){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="You visit him today?";}
					else if(convPart==47){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==48){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 2;
						conv.text="Oh good job.";}
					else if(convPart==49){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==50){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="Yes.";}
					else if(convPart==51){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==52){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Help any?";}
					else if(convPart==53){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==54){
						convPart=convPart+1;
						// The longest line in this branch is held phraseTime*2: with phraseTime 4,
						// 8 seconds.
						nextPhrase = Time.time + phraseTime*2;
						conv.speaker = 1;
						conv.text="He told me some things that I kind of already knew, but he helped me figure some things out.";}
					else if(convPart==55){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==56){ //end conversation
						whichConv=0;
						conv.text=" ";
						convEnded=true;
						// Marks conversation 7 done, so a later whichConv 7 is cut off by the
						// check at the top of this branch.
						ES.@event[11]=1;
					}
				}
			}
			
			//8: "Why are you holding your hand out like that, I don't understand."

			else if(whichConv==8){
				// Conversation 8 uses event index 10; all 20 lines on even steps 0–38 use the full
				// phraseTime and every pause the full pauseTime, except the doubled pause at step
				// 39 before step 40 closes it.
				if(ES.@event[10]==1){//canceled by player pressing tab
					conv.text=string.Empty;
					whichConv=0;
					convEnded=true;
				}
				else{
					if(convPart==0){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Why are you holding your hand out like that, I don't understand.";}
					else if(convPart==1){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==2){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 2;
						conv.text="Don't do it.";}
					else if(convPart==3){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==4){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Stop trying to look cute.";}
					else if(convPart==5){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==6){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 2;
						conv.text="Come over here.";}
					else if(convPart==7){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==8){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 2;
						conv.text="Tell me what you want to do with it.";}
					else if(convPart==9){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==10){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="But it's mine!";}
					else if(convPart==11){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==12){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						// Speaker index 0 laughs here, while step 30 has the same laugh under
						// speaker 2; the text is shared but the speaker set with it differs.
						conv.text="Ha ha.";}
					else if(convPart==13){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==14){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 2;
						conv.text="Little business man.";}
					else if(convPart==15){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==16){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Here.";}
					else if(convPart==17){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==18){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 2;
						conv.text="Look at him go.";}
					else if(convPart==19){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==20){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Thank you!";}
					else if(convPart==21){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==22){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="Thank you!";}
					else if(convPart==23){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==24){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 2;
						conv.text="He knows who to go to.";}
					else if(convPart==25){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==26){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="He'd forgotten about it until you brought it up.";}
					else if(convPart==27){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==28){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="No, I didn't.";}
					else if(convPart==29){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==30){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 2;
						conv.text="Ha ha.";}
					else if(convPart==31){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==32){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Why are you still here?";}
					else if(convPart==33){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==34){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="I surprised you.";}
					else if(convPart==35){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==36){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="No, I could feel that someone was still watching us.";}
					else if(convPart==37){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==38){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 2;
						conv.text="If you're going to go, you'd better go now or you're going to bed.";}
					else if(convPart==39){
						convPart=convPart+1;
						// Doubled closing pause: with pauseTime 2, 4 seconds of blank before the
						// end step.
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==40){ //end conversation
						whichConv=0;
						conv.text=" ";
						convEnded=true;
						ES.@event[10]=1;
					}
				}
			}

			//9: "He's gone again."

			else if(whichConv==9){
				// Conversation 9 uses event index 14; the doubled pauses at steps 13 and 19 come
				// before speaker 1's line about the roof and before the end.
				if(ES.@event[14]==1){//canceled by player pressing tab
					conv.text=string.Empty;
					whichConv=0;
					convEnded=true;
				}
				else{
					if(convPart==0){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="He's gone again.";}
					else if(convPart==1){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==2){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="He's just hiding.";}
					else if(convPart==3){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==4){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Well, he's not hiding in the house.";}
					else if(convPart==5){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==6){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="When did you last see him?";}
					else if(convPart==7){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==8){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="Yesterday.";}
					else if(convPart==9){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==10){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="What?";}
					else if(convPart==11){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==12){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="He's been gone since yesterday?!";}
					else if(convPart==13){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==14){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="You know we have another leak in the roof.";}
					else if(convPart==15){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==16){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Wait... what?";}
					else if(convPart==17){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==18){
						convPart=convPart+1;
						// The one-word reply is held phraseTime/2, e.g. 2 seconds when phraseTime
						// is 4 or 5.
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 0;
						conv.text="Oh.";}
					else if(convPart==19){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==20){
						whichConv=0;
						conv.text=" ";
						convEnded=true;
						// Marks conversation 9 done; the text left behind is a single space,
						// hidden from the next frame because whichConv is now 0.
						ES.@event[14]=1;
					}
				}
			}
			//10: "This is a different place now."
			
			else if(whichConv==10){
				// Conversation 10 uses event index 7; every pause from step 13 on is doubled, so
				// the last two lines arrive more slowly.
				if(ES.@event[7]==1){//canceled by player pressing tab
					conv.text=string.Empty;
					whichConv=0;
					convEnded=true;
				}
				else{
					if(convPart==0){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="This is a different place now.";}
					else if(convPart==1){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==2){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="Is your appointment tomorrow morning?";}
					else if(convPart==3){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==4){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Yes it is.";}
					else if(convPart==5){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==6){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="I'll wait here until you get back, then we can leave together.";}
					else if(convPart==7){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==8){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="What's that in the window?";}
					else if(convPart==9){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==10){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						// Full phraseTime even for this two-word answer; only some short replies
						// in other branches use phraseTime/2.
						conv.text="A ghost.";}
					else if(convPart==11){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==12){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="It looked like a face.";}
					else if(convPart==13){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==14){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="What was I looking for? Oh yeah.";}
					else if(convPart==15){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==16){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="Sorry you saw a face.";}
					else if(convPart==17){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==18){
						whichConv=0;
						conv.text=" ";
						convEnded=true;
						// Marks conversation 10 done, so reassigning whichConv 10 ends it
						// immediately.
						ES.@event[7]=1;
					}
				}
			}
			//11: "I'm just going to wait."
			else if(whichConv==11){
				// Conversation 11 uses event index 15: four lines, with the short reply at step 2
				// held phraseTime/2 and the closing pause at step 7 doubled.
				if(ES.@event[15]==1){//canceled by player pressing tab
					conv.text=string.Empty;
					whichConv=0;
					convEnded=true;
				}
				else{
					if(convPart==0){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="I'm just going to wait.";}
					else if(convPart==1){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==2){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 1;
						conv.text="Ok.";}
					else if(convPart==3){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==4){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="I told you I don't believe in that.";}
					else if(convPart==5){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==6){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="It exists whether you believe it or not.";}
					else if(convPart==7){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==8){
						whichConv=0;
						conv.text=" ";
						convEnded=true;
						// Marks conversation 11 done; step 8 is reached on the first eligible
						// frame after step 7's doubled pause.
						ES.@event[15]=1;
					}
				}
			}
			//12: "What's that in my hair?"
			else if(whichConv==12){
				// Conversation 12 uses event index 16 and has only two lines; steps 3 and 4 are
				// consecutive blanks, giving pauseTime plus pauseTime*2 of silence, e.g. 2 + 4 = 6
				// seconds, before step 5 ends it.
				if(ES.@event[16]==1){//canceled by player pressing tab
					conv.text=string.Empty;
					whichConv=0;
					convEnded=true;
				}
				else{
					if(convPart==0){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="What's that in my hair?";}
					else if(convPart==1){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==2){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 0;
						conv.text="Ugh!";}
					else if(convPart==3){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==4){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==5){
						whichConv=0;
						conv.text=" ";
						convEnded=true;
						ES.@event[16]=1;
					}
				}
			}
			
			//13: "A pretty great technician..."
			else if(whichConv==13){
				// Conversation 13 uses event index 6; from step 11 on every pause is doubled,
				// slowing the last three lines.
				if(ES.@event[6]==1){//canceled by player pressing tab
					conv.text=string.Empty;
					whichConv=0;
					convEnded=true;
				}
				else{
					if(convPart==0){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="A pretty great technician... they missed the boat with him.";}
					else if(convPart==1){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==2){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="They were too cheap!";}
					else if(convPart==3){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==4){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Now we have to deal with this.  It looks like a rat's nest.";}
					else if(convPart==5){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==6){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="I'm not an electrician and I could do a better job.";}
					else if(convPart==7){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==8){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="You know that's live.";}
					else if(convPart==9){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==10){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 1;
						// Short reply held phraseTime/2; with phraseTime 3 this is 1 second.
						conv.text="Seriously?";}
					else if(convPart==11){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
						
					else if(convPart==12){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="You're trying to kill me?";}
					else if(convPart==13){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==14){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Ha, just leave it alone.  Wait.";}
					else if(convPart==15){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==16){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="OK.  Do you have a flashlight?";}
					else if(convPart==17){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}

					else if(convPart==18){
						whichConv=0;
						conv.text=" ";
						convEnded=true;
						// Marks conversation 13 done, so it cannot run again through this branch.
						ES.@event[6]=1;
					}
				}
			}
			//15: "How are you feeling over there?"
			else if(whichConv==15){
				// Conversation 15 uses event index 17; short replies use phraseTime/2, and the
				// pauses at steps 11, 13, 19 and 21 are doubled while the others are plain.
				if(ES.@event[17]==1){//canceled by player pressing tab
					conv.text=string.Empty;
					whichConv=0;
					convEnded=true;
				}
				else{
					if(convPart==0){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="How are you feeling over there?";}
					else if(convPart==1){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==2){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 1;
						conv.text="I'm ok.";}
					else if(convPart==3){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==4){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Did you eat anything?";}
					else if(convPart==5){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==6){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 1;
						conv.text="No.";}
					else if(convPart==7){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==8){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="You need to eat something.";}
					else if(convPart==9){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
						
					else if(convPart==10){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 0;
						conv.text="How's the light?";}
					else if(convPart==11){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==12){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 0;
						// Speaker 0 speaks at steps 10 and 12 with only a doubled blank between,
						// so two lines from one speaker follow each other.
						conv.text="Honey?";}
					else if(convPart==13){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==14){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 1;
						conv.text="Yes?";}
					else if(convPart==15){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==16){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Made any new shadows?";}
					else if(convPart==17){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==18){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="They're all monsters.";}
					else if(convPart==19){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==20){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 0;
						conv.text="Yeah.";}
					else if(convPart==21){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==22){
						whichConv=0;
						conv.text=" ";
						convEnded=true;
						// Marks conversation 15 done after the doubled pause at step 21.
						ES.@event[17]=1;
					}
				}
			}

			//16: "Hi."
			else if(whichConv==16){
				// Conversation 16 uses event index 18 and is the only branch that uses speaker
				// index 3; its 30 lines on even steps 0–58 end at step 60. With phraseTime 4 and
				// pauseTime 2 it totals 124 seconds of lines and 64 of pauses, 188 in all.
				if(ES.@event[18]==1){//canceled by player pressing tab
					conv.text=string.Empty;
					whichConv=0;
					convEnded=true;
				}
				else{
					if(convPart==0){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Hi.";}
					else if(convPart==1){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==2){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="Hello!";}
					else if(convPart==3){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==4){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 2;
						conv.text="You're here!";}
					else if(convPart==5){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==6){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Yeah, how about that.";}
					else if(convPart==7){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==8){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 3;
						conv.text="You know her?";}
					else if(convPart==9){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==10){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 2;
						conv.text="We went to high school together.";}
					else if(convPart==11){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==12){
						convPart=convPart+1;
						// Doubled hold for the long question, then a doubled pause at step 13;
						// with phraseTime 4 and pauseTime 2 that is 8 seconds and 4 seconds.
						nextPhrase = Time.time + phraseTime*2;
						conv.speaker = 1;
						conv.text="You two both from here, how come I've never seen you before?";}
					else if(convPart==13){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==14){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 2;
						conv.text="This is Maria.";}
					else if(convPart==15){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==16){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 3;
						conv.text="Hi.";}
					else if(convPart==17){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==18){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Nice to meet you.";}
					else if(convPart==19){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==20){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="And what's your name?";}
					else if(convPart==21){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==22){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 3;
						conv.text="I'd like to buy this.";}
					else if(convPart==23){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==24){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="Okay. You all having a night out?";}
					else if(convPart==25){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==26){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Are you still taking care of your grandmother?";}
					else if(convPart==27){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==28){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 2;
						conv.text="Yeah, she's still here.";}
					else if(convPart==29){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==30){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 3;
						conv.text="You don't live here?";}
					else if(convPart==31){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==32){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="No, Ica.";}
					else if(convPart==33){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==34){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="Ah, that's not far at all.";}
					else if(convPart==35){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==36){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="The opposite side of Ica.";}
					else if(convPart==37){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==38){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="Still not far.";}
					else if(convPart==39){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==40){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 2;
						conv.text="Ha ha.";}
					else if(convPart==41){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==42){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 3;
						conv.text="You want to come with us, Maria?";}
					else if(convPart==43){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==44){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Sure.";}
					else if(convPart==45){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==46){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="How long you going to be here?";}
					else if(convPart==47){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==48){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 2;
						conv.text="Could I get one of those behind you?";}
					else if(convPart==49){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==50){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="Sure.";}
					else if(convPart==51){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==52){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="That's 30.  Okay, 25.";}
					else if(convPart==53){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==54){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 2;
						conv.text="Here you go.";}
					else if(convPart==55){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==56){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="Don't you want your change?";}
					else if(convPart==57){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==58){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="Bye bye!";}
					else if(convPart==59){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==60){
						whichConv=0;
						conv.text=" ";
						convEnded=true;
						// Marks conversation 16 done after the doubled pause at step 59.
						ES.@event[18]=1;	
					}
				}
			}		
			
			//17: "It looks like you need more."
			else if(whichConv==17){
				// Conversation 17 uses event index 20: three lines at the full phraseTime, a plain
				// pause after the first two, and a doubled pause before step 6 ends it.
				if(ES.@event[20]==1){//canceled by player pressing tab
					conv.text=string.Empty;
					whichConv=0;
					convEnded=true;
				}
				else{
					if(convPart==0){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="It looks like you need more.";}
					else if(convPart==1){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==2){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="Ahh.";}
					else if(convPart==3){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==4){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="How's that?";}
					else if(convPart==5){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==6){
						whichConv=0;
						conv.text=" ";
						convEnded=true;
						ES.@event[20]=1;	
					}
				}
			}
			
			//18: "Maybe I left it over in the old house."
			else if(whichConv==18){
				// Conversation 18 uses event index 19; event indices do not follow conversation
				// numbers (17 uses 20, 18 uses 19), so each branch's index must be read from its
				// own check.
				if(ES.@event[19]==1){//canceled by player pressing tab
					conv.text=string.Empty;
					whichConv=0;
					convEnded=true;
				}
				else{
					if(convPart==0){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Maybe I left it over in the old house.";}
					else if(convPart==1){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==2){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 1;
						conv.text="Maybe.";}
					else if(convPart==3){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==4){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Or maybe I dropped it in the alley.";}
					else if(convPart==5){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==6){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 0;
						// Speaker 0 speaks at steps 4 and 6 with a doubled blank between, then
						// speaker 1 cuts in with a half-length line at step 8.
						conv.text="I don't know.";}
					else if(convPart==7){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==8){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 1;
						conv.text="Hey!";}
					else if(convPart==9){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==10){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="It's probably in the trash somewhere.";}
					else if(convPart==11){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==12){
						whichConv=0;
						conv.text=" ";
						convEnded=true;
						// Marks conversation 18 done after the doubled pause at step 11.
						ES.@event[19]=1;	
					}
				}
			}
			
			//19: "Well, we've found him now."
			else if(whichConv==19){
				// Conversation 19 uses event index 22; the cut-off line at step 6 is held
				// phraseTime/2 and followed by a halved pause, so speaker 0's next line comes in
				// quickly.
				if(ES.@event[22]==1){//canceled by player pressing tab
					conv.text=string.Empty;
					whichConv=0;
					convEnded=true;
				}
				else{
					if(convPart==0){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Well, we've found him now.";}
					else if(convPart==1){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==2){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="Big one.  Look at you bastard, wiggling like that.";}
					else if(convPart==3){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==4){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Don't kill it.";}
					else if(convPart==5){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==6){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 1;
						conv.text="I'm just-";}
					else if(convPart==7){
						convPart=convPart+1;
						// Halved pause: with pauseTime 2 this is 1 second, and with pauseTime 1 it
						// is 0, lasting one frame.
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==8){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Don't kill it.  You're going to kill it.";}
					else if(convPart==9){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==10){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 1;
						conv.text="No I'm not.";}
					else if(convPart==11){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==12){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="I'm not going to watch.";}
					else if(convPart==13){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==14){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="See, it's gone.";}
					else if(convPart==15){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime/2;
						conv.text=" ";}
					else if(convPart==16){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="What did you do with it?";}
					else if(convPart==17){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==18){
						whichConv=0;
						conv.text=" ";
						convEnded=true;
						// Marks conversation 19 done after the doubled pause at step 17.
						ES.@event[22]=1;	
					}
				}
			}
			//20: "I'm so sorry.  That wouldn't work. Don't call me that."
			else if(whichConv==20){
				// Conversation 20 uses event index 21; speaker 1's turns are "..." held a full
				// phraseTime, so the silence still appears as text under that speaker index.
				if(ES.@event[21]==1){//canceled by player pressing tab
					conv.text=string.Empty;
					whichConv=0;
					convEnded=true;
				}
				else{
					if(convPart==0){//"I'm so sorry."
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="I'm so sorry.";}
					else if(convPart==1){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==2){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="...";}
					else if(convPart==3){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==4){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="That wouldn't work.";}
					else if(convPart==5){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==6){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="...";}
					else if(convPart==7){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==8){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Don't call me that.";}
					else if(convPart==9){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==10){
						whichConv=0;
						conv.text=" ";
						convEnded=true;
						// Marks conversation 20 done after the doubled pause at step 9.
						ES.@event[21]=1;	
					}
				}
			}
			//21: "When was the last time you came out here? Look at all these bugs."
			else if(whichConv==21){
				// Conversation 21 uses event index 24; all five lines use the full phraseTime, and
				// only the closing pause at step 11 is doubled.
				if(ES.@event[24]==1){//canceled by player pressing tab
					conv.text=string.Empty;
					whichConv=0;
					convEnded=true;
				}
				else{
					if(convPart==0){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="When was the last time you came out here?";}
					else if(convPart==1){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==2){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="Look at all these bugs.";}
					else if(convPart==3){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==4){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="At least it's a little cooler since it's been overcast.";}
					else if(convPart==5){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==6){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 1;
						conv.text="It’s a little too cool for me.";}
					else if(convPart==7){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==8){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="It's so dark, even with the moon.";}
					else if(convPart==9){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==10){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						// Speaker 0 speaks at steps 8 and 10 with a plain blank between.
						conv.text="It smells like algae.";}
					else if(convPart==11){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==12){
						whichConv=0;
						conv.text=" ";
						convEnded=true;
						// Marks conversation 21 done; the space left in conv is hidden from the
						// next frame on.
						ES.@event[24]=1;	
					}
				}
			}
			//22: "Can’t you breathe out all the way? Ow, why didn’t you come to me earlier?"
			else if(whichConv==22)
				if(ES.@event[25]==1){//canceled by player pressing tab
					// This branch has no braces after whichConv==22, but the if/else beginning
					// here is a single statement, so it is the whole body of that case. It cancels
					// when event index 25 is already 1.
					conv.text=string.Empty;
					whichConv=0;
					convEnded=true;
				}
				else{
					// Conversation 22's closing pause at step 13 is plain pauseTime, the only
					// closing pause among these scripted conversations that is not doubled.
					if(convPart==0){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Can’t you breathe out all the way?";}
					else if(convPart==1){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==2){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 1;
						conv.text="Ow.";}
					else if(convPart==3){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==4){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Why didn’t you come to me earlier?";}
					else if(convPart==5){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==6){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="This stuff made it worse.";}
					else if(convPart==7){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==8){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="I can see the red.";}
					else if(convPart==9){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}
					else if(convPart==10){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime/2;
						conv.speaker = 1;
						// Short reply held phraseTime/2, then a doubled pause at step 11.
						conv.text="Really?";}
					else if(convPart==11){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime*2;
						conv.text=" ";}
					else if(convPart==12){
						convPart=convPart+1;
						nextPhrase = Time.time + phraseTime;
						conv.speaker = 0;
						conv.text="Visualize with me, close your eyes.";}
					else if(convPart==13){
						convPart=convPart+1;
						nextPhrase = Time.time + pauseTime;
						conv.text=" ";}

					else if(convPart==14){
						whichConv=0;
						conv.text=" ";
						convEnded=true;
						// Marks conversation 22 done; step 14 runs on the first eligible frame
						// after step 13's pause.
						ES.@event[25]=1;	
					}
				}
		}
	}

	/// <summary>
	/// Unity calls LateUpdate after every Update in the frame, so it sees the dist computed there.
	/// It styles the subtitles only while the game runs at normal time scale, then checks for the
	/// scare-off.
	/// </summary>
	public void LateUpdate ()
	{
		//if the player is close enough and an event is happening to hear that event's conversation
		if(dist < listenDist && whichConv > 0 && !Input.GetButton("Fire1") && Time.timeScale==1){
			// Same condition as in Update plus Time.timeScale==1; this method never disables conv,
			// so the hide at the top of Update is what turns subtitles off.
			conv.enabled=true;
			//handles font size changes
			conv.subtitleFont.fontSize=Screen.height/30;
			//subtitles are moved up by a quarter of the screen height
			int moveSubtitles = (0 - (Screen.height/4));
			// Both values are recomputed each frame, so a screen-size change applies at once.
			// Example: Screen.height 1080 gives fontSize 36 and moveSubtitles -(1080/4) = -270;
			// both use integer division.
			conv.subtitleFont.contentOffset=new Vector2(0,moveSubtitles);
		}
	
		//close enough
		//clicking makes the camera startle
		//player isn't crouching
			
		if (dist < listenDist && Input.GetButton ("Fire1") && cameraStartles && !MS.crouching)
		{
			//people scared away
			whichConv = 0;//no more conversation here
			// Update already skipped stepping this frame because Fire1 is held, so nothing
			// replaces this text before the object is destroyed.
			conv.text = " ";
			convEnded = true;
			// Records the scare in slot 6 of MS.observed and replaces the text in tutorial slot
			// 76.
			MS.observed [6] = true;
			tutorial.tutText [76] = "It scared some people.";
			// Unity destroys the object at the end of the frame, after which this spot no longer
			// runs Update or LateUpdate; whichConv and convEnded are set first for anything that
			// reads them before then.
			Destroy(gameObject);
		}

	}
}

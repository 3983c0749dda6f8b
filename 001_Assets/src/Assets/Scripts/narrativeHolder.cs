/*
 * Narration for a photo-taking game, kept on a MonoBehaviour: after a photo it picks one line of
 * commentary from flags that say which kinds of object the photo shows. nextPhrase chooses the
 * speaker's own phrase list through a personPhrases component picked by whoNarr, and falls back to
 * genericPerson and then generic, which uses this object's own lists and finally builds sentences
 * from random verb phrases. Each list has a counter, so a list is used in order until it runs out.
 * Start must run first to size the flag arrays and fill the lists, and Main must run before
 * nextPhrase to find the characters and the mainScript. On every LateUpdate, playInterviews
 * watches the shown phrase and plays a matching audio clip once.
 */
using System;
using UnityEngine;

[Serializable]
public class narrativeHolder : MonoBehaviour
{
	/// <summary>
	/// Holds the most recently chosen phrase. generic writes it directly and nextPhrase returns it,
	/// so a branch that calls generic without assigning the result still changes it.
	/// </summary>
	public string newPhrase;
	/// <summary>
	/// Starts as the opening prompt set in Start; playInterviews compares it by string equality
	/// against phrase entries to decide which clip to play.
	/// </summary>
	public string displayPhrase;
	/// <summary>
	/// Size of both flag arrays and of PS. Indexes up to 32 are read, so this must be at least 33
	/// or those lookups go out of range.
	/// </summary>
	public int numObjectTypes;
	public int[] objectShown;
	/// <summary>
	/// Nonzero at an index means the photo contains that kind of object. nextPhrase and generic
	/// test these flags in a fixed priority order and act only on the first hit.
	/// </summary>
	public int[] photoObjShown;
	/// <summary>
	/// Picks the narrator: 0 uses only generic, and 1 to 9 pick a character's personPhrases in
	/// loadIndPhrases. playInterviews has clips only for 1, 2 and 3.
	/// </summary>
	public int whoNarr;
	/// <summary>
	/// Per-list read positions for this object's own lists, used only by generic. Entry n is the
	/// next unused index into the list for object n, so a list runs out once its counter reaches
	/// its Length.
	/// </summary>
	public int[] PS;
	public string[] pNothing;
	public string[] pPerson;
	public string[] pTree;
	public string[] pBush;
	public string[] pDog;
	public string[] pWall;
	public string[] pOldHouse;
	public string[] pHouse;
	public string[] pRestaurant;
	public string[] pSign;
	public string[] pJulia;
	public string[] pCar;
	public string[] pAlley;
	public string[] pPalmera;
	public string[] pChurch;
	public string[] pMeditation;
	public string[] pDevil;
	public string[] pLago;
	public string[] pDestroy;
	public string[] pPalmRead;
	public string[] pAnimal;
	/// <summary>
	/// Verb phrases that generic puts into its sentence templates once a list has run out;
	/// getVerbing draws from them.
	/// </summary>
	public string[] verbings;
	public GUIStyle debugGUI;
	public string myAudio;
	/// <summary>
	/// Clips indexed by fixed numbers in playInterviews, up to index 71, so this needs at least 72
	/// entries for every branch to be safe.
	/// </summary>
	public AudioClip[] sound;
	public AudioSource toPlay;
	/// <summary>
	/// One flag per clip, sized to sound.Length in Start on a new game. A set flag stops that clip
	/// from playing again.
	/// </summary>
	public bool[] hasPlayed;
	/// <summary>
	/// The narrator's phrase source. It is set lazily by loadIndPhrases and stays null while
	/// whoNarr is 0 or out of the range 1 to 9.
	/// </summary>
	public personPhrases phraser;
	/// <summary>
	/// The nine character transforms are filled by Main through GameObject.Find, and loadIndPhrases
	/// reads the personPhrases component from the one that whoNarr selects.
	/// </summary>
	public Transform brujo;
	public Transform nino;
	public Transform tourist;
	public Transform euroTour;
	public Transform nurse;
	public Transform soccerBoy;
	public Transform daughterWitch;
	public Transform barGirl;
	public Transform barGuy;
	public Transform MO;
	/// <summary>
	/// nextPhrase reads whichPause from this to decide whether to build a phrase, keep the last one
	/// or clear it.
	/// </summary>
	public mainScript MS;
	/// <summary>
	/// Set by genericPerson and cleared at the start of each phrase build, so generic can treat the
	/// photo as one of a person even when flag 1 is zero.
	/// </summary>
	public bool aGenericP;
	/// <summary>
	/// Index of the previous verb phrase; getVerbing uses it to avoid drawing the same entry twice
	/// in a row.
	/// </summary>
	public int lastVerbing;
	/// <summary>
	/// Cycles 0, 1, 2 and picks which of three sentence templates generic uses, so the same object
	/// gets a different framing on the next fallback.
	/// </summary>
	public int whichStart;

	/// <summary>
	/// Unity calls this once before the first frame. The flag arrays are rebuilt every time, while
	/// the counters and played flags are reset only for a new game.
	/// </summary>
	public virtual void Start()
	{
		objectShown = new int[numObjectTypes];
		photoObjShown = new int[numObjectTypes];
		// Fills this object's phrase lists and verbings; generic and getVerbing read them, so this
		// has to happen before any phrase is built.
		loadArrays();
		displayPhrase = "Go out and take photos.";
		// When this is false, PS and hasPlayed keep the values they already hold, so progress
		// through the lists and the set of clips already played carry over.
		if (mainScript.newGame)
		{
			PS = new int[numObjectTypes];
			hasPlayed = new bool[sound.Length];
		}
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Runs after all Update calls each frame, so the interview check sees any displayPhrase change
	/// made during that frame.
	/// </summary>
	public virtual void LateUpdate()
	{
		playInterviews();
	}

	/// <summary>
	/// Maps whoNarr to a character and caches its personPhrases in phraser. For values outside 1 to
	/// 9 phraser is left as it was. Because nextPhrase calls this only while phraser is null,
	/// changing whoNarr later has no effect until phraser is cleared.
	/// </summary>
	public virtual void loadIndPhrases()
	{
		if (whoNarr == 1)
		{
			phraser = (personPhrases)brujo.GetComponent(typeof(personPhrases));
		}
		else if (whoNarr == 2)
		{
			phraser = (personPhrases)nino.GetComponent(typeof(personPhrases));
		}
		else if (whoNarr == 3)
		{
			phraser = (personPhrases)tourist.GetComponent(typeof(personPhrases));
		}
		else if (whoNarr == 4)
		{
			phraser = (personPhrases)euroTour.GetComponent(typeof(personPhrases));
		}
		else if (whoNarr == 5)
		{
			phraser = (personPhrases)nurse.GetComponent(typeof(personPhrases));
		}
		else if (whoNarr == 6)
		{
			phraser = (personPhrases)soccerBoy.GetComponent(typeof(personPhrases));
		}
		else if (whoNarr == 7)
		{
			phraser = (personPhrases)daughterWitch.GetComponent(typeof(personPhrases));
		}
		else if (whoNarr == 8)
		{
			phraser = (personPhrases)barGirl.GetComponent(typeof(personPhrases));
		}
		else if (whoNarr == 9)
		{
			phraser = (personPhrases)barGuy.GetComponent(typeof(personPhrases));
		}
	}

	/// <summary>
	/// Builds and returns the commentary for the current photo. With whichPause 1, it walks the
	/// photo flags in a fixed priority order (palm reading, the named people 12 to 23, destruction,
	/// a plain person, then places and things, with nothing last) and takes the next unused entry
	/// from the narrator's matching list. For example, if flags 12 and 5 are both set, only the
	/// index-12 branch runs. Once a list is exhausted, person branches fall back to genericPerson
	/// and other branches to generic.
	/// </summary>
	public virtual string nextPhrase()
	{
		// Pause 1 builds a new phrase, pause 4 leaves newPhrase untouched so the last phrase is
		// returned again, and any other pause clears it.
		if (MS.whichPause == 1)
		{
			// Reset before each build so that a person fallback from an earlier photo does not
			// leak into generic's choice for this one.
			aGenericP = false;
			// Lazy load: the first build after phraser is cleared looks up the character
			// component. For whoNarr 0 it stays null, which is fine because that case goes
			// straight to generic below.
			if (phraser == null)
			{
				loadIndPhrases();
			}
			if (whoNarr == 0)
			{
				newPhrase = generic();
			}
			else if (photoObjShown[31] != 0)
			{
				// The read-then-increment pattern repeats in every branch: with phraser.PS[31] at
				// 1 and three entries, this returns entry 1 and moves the counter to 2. When the
				// counter reaches the Length, the else branch takes over on every later call.
				if (phraser.PS[31] < phraser.pPalmRead.Length)
				{
					newPhrase = phraser.pPalmRead[phraser.PS[31]];
					phraser.PS[31] = phraser.PS[31] + 1;
				}
				else
				{
					newPhrase = generic();
				}
			}
			else if (photoObjShown[12] != 0)
			{
				// Indexes 12 to 23 are specific people who have lists only on personPhrases. Once
				// a list runs out, genericPerson moves on to that narrator's general lines about
				// people.
				if (phraser.PS[12] < phraser.pBrujo.Length)
				{
					newPhrase = phraser.pBrujo[phraser.PS[12]];
					phraser.PS[12] = phraser.PS[12] + 1;
				}
				else
				{
					newPhrase = genericPerson();
				}
			}
			else if (photoObjShown[13] != 0)
			{
				if (phraser.PS[13] < phraser.pNino.Length)
				{
					newPhrase = phraser.pNino[phraser.PS[13]];
					phraser.PS[13] = phraser.PS[13] + 1;
				}
				else
				{
					newPhrase = genericPerson();
				}
			}
			else if (photoObjShown[14] != 0)
			{
				if (phraser.PS[14] < phraser.pTourist.Length)
				{
					newPhrase = phraser.pTourist[phraser.PS[14]];
					phraser.PS[14] = phraser.PS[14] + 1;
				}
				else
				{
					newPhrase = genericPerson();
				}
			}
			else if (photoObjShown[15] != 0)
			{
				if (phraser.PS[15] < phraser.pEuroTour.Length)
				{
					newPhrase = phraser.pEuroTour[phraser.PS[15]];
					phraser.PS[15] = phraser.PS[15] + 1;
				}
				else
				{
					newPhrase = genericPerson();
				}
			}
			else if (photoObjShown[16] != 0)
			{
				if (phraser.PS[16] < phraser.pNurse.Length)
				{
					newPhrase = phraser.pNurse[phraser.PS[16]];
					phraser.PS[16] = phraser.PS[16] + 1;
				}
				else
				{
					newPhrase = genericPerson();
				}
			}
			else if (photoObjShown[17] != 0)
			{
				if (phraser.PS[17] < phraser.pWitchGirl.Length)
				{
					newPhrase = phraser.pWitchGirl[phraser.PS[17]];
					phraser.PS[17] = phraser.PS[17] + 1;
				}
				else
				{
					newPhrase = genericPerson();
				}
			}
			else if (photoObjShown[18] != 0)
			{
				if (phraser.PS[18] < phraser.pWitchBoy.Length)
				{
					newPhrase = phraser.pWitchBoy[phraser.PS[18]];
					phraser.PS[18] = phraser.PS[18] + 1;
				}
				else
				{
					newPhrase = genericPerson();
				}
			}
			else if (photoObjShown[19] != 0)
			{
				if (phraser.PS[19] < phraser.pSoccer.Length)
				{
					newPhrase = phraser.pSoccer[phraser.PS[19]];
					phraser.PS[19] = phraser.PS[19] + 1;
				}
				else
				{
					newPhrase = genericPerson();
				}
			}
			else if (photoObjShown[20] != 0)
			{
				if (phraser.PS[20] < phraser.pBarGirl.Length)
				{
					newPhrase = phraser.pBarGirl[phraser.PS[20]];
					phraser.PS[20] = phraser.PS[20] + 1;
				}
				else
				{
					newPhrase = genericPerson();
				}
			}
			else if (photoObjShown[21] != 0)
			{
				if (phraser.PS[21] < phraser.pBarGuy.Length)
				{
					newPhrase = phraser.pBarGuy[phraser.PS[21]];
					phraser.PS[21] = phraser.PS[21] + 1;
				}
				else
				{
					newPhrase = genericPerson();
				}
			}
			else if (photoObjShown[22] != 0)
			{
				if (phraser.PS[22] < phraser.pOtherNurse.Length)
				{
					newPhrase = phraser.pOtherNurse[phraser.PS[22]];
					phraser.PS[22] = phraser.PS[22] + 1;
				}
				else
				{
					newPhrase = genericPerson();
				}
			}
			else if (photoObjShown[23] != 0)
			{
				if (phraser.PS[23] < phraser.pPassingThrough.Length)
				{
					newPhrase = phraser.pPassingThrough[phraser.PS[23]];
					phraser.PS[23] = phraser.PS[23] + 1;
				}
				else
				{
					newPhrase = genericPerson();
				}
			}
			else if (photoObjShown[30] != 0)
			{
				if (phraser.PS[30] < phraser.pDestroy.Length)
				{
					newPhrase = phraser.pDestroy[phraser.PS[30]];
					phraser.PS[30] = phraser.PS[30] + 1;
				}
				else
				{
					// The return value is discarded here, but generic stores its result in
					// newPhrase, so the value returned below is still the generic phrase.
					generic();
				}
			}
			else if (photoObjShown[1] != 0)
			{
				// A plain person has no list of its own on the narrator here and goes straight to
				// the shared person lines.
				newPhrase = genericPerson();
			}
			else if (photoObjShown[5] != 0)
			{
				if (phraser.PS[5] < phraser.pDog.Length)
				{
					newPhrase = phraser.pDog[phraser.PS[5]];
					phraser.PS[5] = phraser.PS[5] + 1;
				}
				else
				{
					generic();
				}
			}
			else if (photoObjShown[10] != 0)
			{
				if (phraser.PS[10] < phraser.pJulia.Length)
				{
					newPhrase = phraser.pJulia[phraser.PS[10]];
					phraser.PS[10] = phraser.PS[10] + 1;
				}
				else
				{
					generic();
				}
			}
			else if (photoObjShown[9] != 0)
			{
				if (phraser.PS[9] < phraser.pSign.Length)
				{
					newPhrase = phraser.pSign[phraser.PS[9]];
					phraser.PS[9] = phraser.PS[9] + 1;
				}
				else
				{
					generic();
				}
			}
			else if (photoObjShown[25] != 0)
			{
				if (phraser.PS[25] < phraser.pPalmera.Length)
				{
					newPhrase = phraser.pPalmera[phraser.PS[25]];
					phraser.PS[25] = phraser.PS[25] + 1;
				}
				else
				{
					generic();
				}
			}
			else if (photoObjShown[26] != 0)
			{
				if (phraser.PS[26] < phraser.pChurch.Length)
				{
					newPhrase = phraser.pChurch[phraser.PS[26]];
					phraser.PS[26] = phraser.PS[26] + 1;
				}
				else
				{
					generic();
				}
			}
			else if (photoObjShown[27] != 0)
			{
				if (phraser.PS[27] < phraser.pMeditation.Length)
				{
					newPhrase = phraser.pMeditation[phraser.PS[27]];
					phraser.PS[27] = phraser.PS[27] + 1;
				}
				else
				{
					generic();
				}
			}
			else if (photoObjShown[28] != 0)
			{
				if (phraser.PS[28] < phraser.pDevil.Length)
				{
					newPhrase = phraser.pDevil[phraser.PS[28]];
					phraser.PS[28] = phraser.PS[28] + 1;
				}
				else
				{
					generic();
				}
			}
			else if (photoObjShown[29] != 0)
			{
				if (phraser.PS[29] < phraser.pLago.Length)
				{
					newPhrase = phraser.pLago[phraser.PS[29]];
					phraser.PS[29] = phraser.PS[29] + 1;
				}
				else
				{
					generic();
				}
			}
			else if (photoObjShown[11] != 0)
			{
				if (phraser.PS[11] < phraser.pCar.Length)
				{
					newPhrase = phraser.pCar[phraser.PS[11]];
					phraser.PS[11] = phraser.PS[11] + 1;
				}
				else
				{
					generic();
				}
			}
			else if (photoObjShown[8] != 0)
			{
				if (phraser.PS[8] < phraser.pRestaurant.Length)
				{
					newPhrase = phraser.pRestaurant[phraser.PS[8]];
					phraser.PS[8] = phraser.PS[8] + 1;
				}
				else
				{
					generic();
				}
			}
			else if (photoObjShown[7] != 0)
			{
				if (phraser.PS[7] < phraser.pOldHouse.Length)
				{
					newPhrase = phraser.pOldHouse[phraser.PS[7]];
					phraser.PS[7] = phraser.PS[7] + 1;
				}
				else
				{
					generic();
				}
			}
			else if (photoObjShown[32] != 0)
			{
				if (phraser.PS[32] < phraser.pAnimal.Length)
				{
					newPhrase = phraser.pAnimal[phraser.PS[32]];
					phraser.PS[32] = phraser.PS[32] + 1;
				}
				else
				{
					newPhrase = generic();
				}
			}
			else if (photoObjShown[3] != 0)
			{
				if (phraser.PS[3] < phraser.pBush.Length)
				{
					newPhrase = phraser.pBush[phraser.PS[3]];
					phraser.PS[3] = phraser.PS[3] + 1;
				}
				else
				{
					generic();
				}
			}
			else if (photoObjShown[2] != 0)
			{
				if (phraser.PS[2] < phraser.pTree.Length)
				{
					newPhrase = phraser.pTree[phraser.PS[2]];
					phraser.PS[2] = phraser.PS[2] + 1;
				}
				else
				{
					generic();
				}
			}
			else if (photoObjShown[24] != 0)
			{
				if (phraser.PS[24] < phraser.pAlley.Length)
				{
					newPhrase = phraser.pAlley[phraser.PS[24]];
					phraser.PS[24] = phraser.PS[24] + 1;
				}
				else
				{
					generic();
				}
			}
			else if (photoObjShown[6] != 0)
			{
				if (phraser.PS[6] < phraser.pWall.Length)
				{
					newPhrase = phraser.pWall[phraser.PS[6]];
					phraser.PS[6] = phraser.PS[6] + 1;
				}
				else
				{
					generic();
				}
			}
			else if (photoObjShown[4] != 0)
			{
				if (phraser.PS[4] < phraser.pHouse.Length)
				{
					newPhrase = phraser.pHouse[phraser.PS[4]];
					phraser.PS[4] = phraser.PS[4] + 1;
				}
				else
				{
					generic();
				}
			}
			else if (phraser.PS[0] < phraser.pNothing.Length)
			{
				// Reached only when no tested flag is set, meaning the photo shows none of the
				// checked objects.
				newPhrase = phraser.pNothing[phraser.PS[0]];
				phraser.PS[0] = phraser.PS[0] + 1;
			}
			else
			{
				generic();
			}
		}
		else if (MS.whichPause != 4)
		{
			// Clearing here means callers get an empty string for any pause state other than 1 and
			// 4.
			newPhrase = string.Empty;
		}
		// Returns the field rather than a local, so in pause 4 this is whatever phrase was built
		// last.
		return newPhrase;
	}

	/// <summary>
	/// Person fallback: it first uses the narrator's pPerson list through phraser.PS[1], then hands
	/// off to generic. It needs a non-null phraser, which holds on every path from nextPhrase that
	/// reaches it.
	/// </summary>
	public virtual string genericPerson()
	{
		string str;
		// Set before the lookup so that, if generic is reached, its person branch runs even though
		// flag 1 may be zero (for example a photo flagged only at 12).
		aGenericP = true;
		if (phraser.PS[1] < phraser.pPerson.Length)
		{
			str = phraser.pPerson[phraser.PS[1]];
			phraser.PS[1] = phraser.PS[1] + 1;
		}
		else
		{
			// generic also writes newPhrase, so after this call both the field and the returned
			// value hold the same text.
			str = generic();
		}
		return str;
	}

	/// <summary>
	/// Last fallback, using this object's own lists and counters and not the narrator's. It tests
	/// flags in its own order (31, 30, person or aGenericP, 5, 10, 9, 25 to 29, 11, 8, 7, 3, 2, 24,
	/// 6, 4, 32, then nothing). Within a branch it returns the next unused stock line; after that
	/// it fills one of three templates, chosen by whichStart, with a random verb phrase. whichStart
	/// then advances either way.
	/// </summary>
	public virtual string generic()
	{
		// The flags are tested again here because generic is also the whoNarr 0 entry point, where
		// nextPhrase has made no flag checks of its own.
		if (photoObjShown[31] != 0)
		{
			if (PS[31] < pPalmRead.Length)
			{
				newPhrase = pPalmRead[PS[31]];
				PS[31] = PS[31] + 1;
			}
			else if (whichStart < 1)
			{
				// Template choice: whichStart 0 takes this first form, 1 the second and 2 the
				// third. With whichStart at 1 and the list used up, the second sentence is built.
				newPhrase = "This shows a person that's inclined toward " + getVerbing() + ".";
			}
			else if (whichStart < 2)
			{
				newPhrase = "I see someone who will be " + getVerbing() + " in the future.";
			}
			else
			{
				newPhrase = "There is some indication of " + getVerbing() + " in this person's past.";
			}
		}
		else if (photoObjShown[30] != 0)
		{
			if (PS[30] < pDestroy.Length)
			{
				newPhrase = pDestroy[PS[30]];
				PS[30] = PS[30] + 1;
			}
			else if (whichStart < 1)
			{
				newPhrase = "It used to be you would see people " + getVerbing() + " at that house.";
			}
			else if (whichStart < 2)
			{
				newPhrase = "Too much " + getVerbing() + ".";
			}
			else
			{
				newPhrase = "God is " + getVerbing() + ".";
			}
		}
		else if (photoObjShown[1] != 0 || aGenericP)
		{
			// With aGenericP set this branch wins even when flag 1 is clear, unless flag 31 or 30
			// is also set, since those are tested first.
			if (PS[1] < pPerson.Length)
			{
				newPhrase = pPerson[PS[1]];
				PS[1] = PS[1] + 1;
			}
			else if (whichStart < 1)
			{
				newPhrase = "What are they doing, " + getVerbing() + "?";
			}
			else if (whichStart < 2)
			{
				newPhrase = "This is someone " + getVerbing() + ".";
			}
			else
			{
				newPhrase = "It looks like they're " + getVerbing() + ".";
			}
		}
		else if (photoObjShown[5] != 0)
		{
			if (PS[5] < pDog.Length)
			{
				newPhrase = pDog[PS[5]];
				PS[5] = PS[5] + 1;
			}
			else if (whichStart < 1)
			{
				newPhrase = "That dog is obviously " + getVerbing() + ".";
			}
			else if (whichStart < 2)
			{
				newPhrase = "You took a picture of a dog who's " + getVerbing() + ".";
			}
			else
			{
				newPhrase = "That dog there is " + getVerbing() + ".";
			}
		}
		else if (photoObjShown[10] != 0)
		{
			if (PS[10] < pJulia.Length)
			{
				newPhrase = pJulia[PS[10]];
				PS[10] = PS[10] + 1;
			}
			else if (whichStart < 1)
			{
				newPhrase = "It looks like Julia is " + getVerbing() + ".";
			}
			else if (whichStart < 2)
			{
				newPhrase = "Originally they were going to make La Bruja look like she was " + getVerbing() + ".";
			}
			else
			{
				newPhrase = "I think it would look better if she were " + getVerbing() + ".";
			}
		}
		else if (photoObjShown[9] != 0)
		{
			if (PS[9] < pSign.Length)
			{
				newPhrase = pSign[PS[9]];
				PS[9] = PS[9] + 1;
			}
			else if (whichStart < 1)
			{
				newPhrase = "I saw someone " + getVerbing() + " under that sign once.";
			}
			else if (whichStart < 2)
			{
				newPhrase = "I forget about that sign when I'm " + getVerbing() + ".";
			}
			else
			{
				newPhrase = "That sign reminds you where you are when you're " + getVerbing() + ".";
			}
		}
		else if (photoObjShown[25] != 0)
		{
			if (PS[25] < pPalmera.Length)
			{
				newPhrase = pPalmera[PS[25]];
				PS[25] = PS[25] + 1;
			}
			else if (whichStart < 1)
			{
				newPhrase = "You should take a photo of yourself " + getVerbing() + " by the Palmera.";
			}
			else if (whichStart < 2)
			{
				newPhrase = "That reminds me of an image I had while " + getVerbing() + ".";
			}
			else
			{
				newPhrase = "If you go back to the palm later, you'll probably find someone " + getVerbing() + ".";
			}
		}
		else if (photoObjShown[26] != 0)
		{
			if (PS[26] < pChurch.Length)
			{
				// pChurch is filled as an empty array, so this test is false from the start and
				// church photos always get a template sentence.
				newPhrase = pChurch[PS[26]];
				PS[26] = PS[26] + 1;
			}
			else if (whichStart < 1)
			{
				newPhrase = "Go in there an pray about all of the people " + getVerbing() + ".";
			}
			else if (whichStart < 2)
			{
				newPhrase = "When the church is closed, they say the priest is " + getVerbing() + " on the inside.";
			}
			else
			{
				newPhrase = "There's a hole in the wall where you can see people " + getVerbing() + ".";
			}
		}
		else if (photoObjShown[27] != 0)
		{
			if (PS[27] < pMeditation.Length)
			{
				newPhrase = pMeditation[PS[27]];
				PS[27] = PS[27] + 1;
			}
			else if (whichStart < 1)
			{
				newPhrase = "You could spend all day in there " + getVerbing() + " and no one would know.";
			}
			else if (whichStart < 2)
			{
				newPhrase = "What were you doing there, " + getVerbing() + "?";
			}
			else
			{
				newPhrase = "I can't meditate, I can only think about " + getVerbing() + ".";
			}
		}
		else if (photoObjShown[28] != 0)
		{
			if (PS[28] < pDevil.Length)
			{
				newPhrase = pDevil[PS[28]];
				PS[28] = PS[28] + 1;
			}
			else if (whichStart < 1)
			{
				newPhrase = "The guy who owned that house was probably just " + getVerbing() + ".";
			}
			else if (whichStart < 2)
			{
				newPhrase = "You can stay the night there, but you'd be " + getVerbing() + " until morning.";
			}
			else
			{
				newPhrase = "The owner of that place is dead, " + getVerbing() + " in the afterlife.";
			}
		}
		else if (photoObjShown[29] != 0)
		{
			if (PS[29] < pLago.Length)
			{
				newPhrase = pLago[PS[29]];
				PS[29] = PS[29] + 1;
			}
			else if (whichStart < 1)
			{
				newPhrase = "That reflection in the water looks like someone " + getVerbing() + ".";
			}
			else if (whichStart < 2)
			{
				newPhrase = "If you look in the water and see your reflection " + getVerbing() + ", you won't be able to leave.";
			}
			else
			{
				newPhrase = "If you didn't know where the water came from, you'd think it was a good place go when you feel like " + getVerbing() + ".";
			}
		}
		else if (photoObjShown[11] != 0)
		{
			if (PS[11] < pCar.Length)
			{
				newPhrase = pCar[PS[11]];
				PS[11] = PS[11] + 1;
			}
			else if (whichStart < 1)
			{
				newPhrase = "The car is waiting for someone who is " + getVerbing() + ".";
			}
			else if (whichStart < 2)
			{
				newPhrase = "If you'd like to be " + getVerbing() + " that car can take you there.";
			}
			else
			{
				newPhrase = "Someone's just " + getVerbing() + " in that car.";
			}
		}
		else if (photoObjShown[8] != 0)
		{
			if (PS[8] < pRestaurant.Length)
			{
				newPhrase = pRestaurant[PS[8]];
				PS[8] = PS[8] + 1;
			}
			else if (whichStart < 1)
			{
				newPhrase = "At night when the doors are closed, people are usually " + getVerbing() + " in the restaurant.";
			}
			else if (whichStart < 2)
			{
				newPhrase = "There are murals of people " + getVerbing() + " in there.";
			}
			else
			{
				newPhrase = "There's a pyramid in there where people are " + getVerbing() + ".";
			}
		}
		else if (photoObjShown[7] != 0)
		{
			if (PS[7] < pOldHouse.Length)
			{
				newPhrase = pOldHouse[PS[7]];
				PS[7] = PS[7] + 1;
			}
			else if (whichStart < 1)
			{
				newPhrase = "If you hang around that old house at night, you're going to see people " + getVerbing() + ".";
			}
			else if (whichStart < 2)
			{
				newPhrase = "I've heard people " + getVerbing() + " in that old house.";
			}
			else
			{
				newPhrase = "There used to be someone " + getVerbing() + " in there.";
			}
		}
		else if (photoObjShown[3] != 0)
		{
			if (PS[3] < pBush.Length)
			{
				newPhrase = pBush[PS[3]];
				PS[3] = PS[3] + 1;
			}
			else if (whichStart < 1)
			{
				newPhrase = "At night you'll see that bush moving. That means someone's " + getVerbing() + ".";
			}
			else if (whichStart < 2)
			{
				newPhrase = "It's just a bush, " + getVerbing() + ".";
			}
			else
			{
				newPhrase = "Ahahahahahaa. It looks like the bush is " + getVerbing() + ".";
			}
		}
		else if (photoObjShown[2] != 0)
		{
			if (PS[2] < pTree.Length)
			{
				newPhrase = pTree[PS[2]];
				PS[2] = PS[2] + 1;
			}
			else if (whichStart < 1)
			{
				newPhrase = "When the wind blows it sounds like someone's " + getVerbing() + ".";
			}
			else if (whichStart < 2)
			{
				newPhrase = "Something's " + getVerbing() + " in that tree.";
			}
			else
			{
				newPhrase = "Why did you take a picture of that tree, it was " + getVerbing() + "?";
			}
		}
		else if (photoObjShown[24] != 0)
		{
			if (PS[24] < pAlley.Length)
			{
				newPhrase = pAlley[PS[24]];
				PS[24] = PS[24] + 1;
			}
			else if (whichStart < 1)
			{
				newPhrase = "What were you doing in the alley, " + getVerbing() + "?";
			}
			else if (whichStart < 2)
			{
				newPhrase = "I think I see a ghost there " + getVerbing() + ".";
			}
			else
			{
				newPhrase = "If you hang out in an alley long enough, you might see someone " + getVerbing() + ".";
			}
		}
		else if (photoObjShown[6] != 0)
		{
			if (PS[6] < pWall.Length)
			{
				newPhrase = pWall[PS[6]];
				PS[6] = PS[6] + 1;
			}
			else if (whichStart < 1)
			{
				newPhrase = "Behind the wall they're " + getVerbing() + ".";
			}
			else if (whichStart < 2)
			{
				newPhrase = "They've been " + getVerbing() + " for years behind that wall.";
			}
			else
			{
				newPhrase = "This is someone " + getVerbing() + ".";
			}
		}
		else if (photoObjShown[4] != 0)
		{
			if (PS[4] < pHouse.Length)
			{
				newPhrase = pHouse[PS[4]];
				PS[4] = PS[4] + 1;
			}
			else if (whichStart < 1)
			{
				newPhrase = "That's a house " + getVerbing() + ".";
			}
			else if (whichStart < 2)
			{
				newPhrase = "Someone in that house is " + getVerbing() + ".";
			}
			else
			{
				newPhrase = "You can see in the window someone is " + getVerbing() + ".";
			}
		}
		else if (photoObjShown[32] != 0)
		{
			// The animal branch comes after house here, while nextPhrase tests it before bush.
			// With flags 32 and 4 both set, nextPhrase picks animal but generic picks house.
			if (PS[32] < pAnimal.Length)
			{
				newPhrase = pAnimal[PS[32]];
				PS[32] = PS[32] + 1;
			}
			else if (whichStart < 1)
			{
				newPhrase = "Those animals look like they're " + getVerbing() + ".";
			}
			else if (whichStart < 2)
			{
				newPhrase = "Yet another picture of animals  " + getVerbing() + ".";
			}
			else
			{
				newPhrase = "That was me, in animal form, " + getVerbing() + ".";
			}
		}
		else if (PS[0] < pNothing.Length)
		{
			// Same counter rule as the other branches: each of the entries is returned once, in
			// order, before the template sentences start.
			newPhrase = pNothing[PS[0]];
			PS[0] = PS[0] + 1;
		}
		else if (whichStart < 1)
		{
			newPhrase = "You found a ghost that looks like it's " + getVerbing() + ".";
		}
		else if (whichStart < 2)
		{
			newPhrase = "Let's see... were you " + getVerbing() + "?";
		}
		else
		{
			newPhrase = "It looks like you took the picture while " + getVerbing() + ".";
		}
		// Runs after every branch, including when a stock line was used, so the template rotation
		// also moves on calls that build no template: 0 goes to 1, 1 to 2, and 2 wraps to 0.
		whichStart++;
		if (whichStart > 2)
		{
			whichStart = 0;
		}
		return newPhrase;
	}

	/// <summary>
	/// Replaces this object's lists with fixed contents on every call. Start calls it each time, so
	/// the lists are rebuilt while the PS counters, kept on a continued game, still point into
	/// them.
	/// </summary>
	public virtual void loadArrays()
	{
		// Every entry here is read at most once per game through its PS counter, so the order of
		// entries is the order the player hears them.
		pPalmRead = new string[] {
			"Whose hand is that?",
			"Is that yours?",
			"..."
		};
		pPerson = new string[] {
			"That's a ghost!",
			"I know them, did you ask to take their picture?",
			"Oh, I see what you like.",
			"That's a flattering angle.",
			"I see that person out working at night.",
			"What's that behind them?",
			"Boo!",
			"Wonder what they've got going on.",
			"Why are you really here?",
			"Are you studying us?",
			"Watch out for that person.",
			"You like to look at people?",
			"What do you think about when you see us?",
			"Oh good, you have a picture of an actual human being.",
			"Are you an anthropologist?",
			"Yesterday I was walking around and I felt like you were everywhere watching me.",
			"I've never seen that person before.",
			"They look sick.",
			"You're going to know everything about us when you go!",
			"Would you take my picture?",
			"Are you going to tell people about us when you show them the pictures?",
			"Have you picked one yet?",
			"That's funny.",
			"You find people at all hours of the night, don't you?"
		};
		pDestroy = new string[] {
			"I remember that house!",
			"It's too bad what that earthquake did.",
			"Another thing gone.",
			"You were here then?",
			"A lot of things changing.",
			"You shouldn't worry too much about that.",
			"Something tore that down.",
			"That's not there anymore."
		};
		pNothing = new string[] {
			"That's a really interesting composition.",
			"That's one of those pictures where you'll see something new every time you look at it.",
			"What were you thinking when you took that picture?",
			"That one's too dark.",
			"The witch's head is flying!",
			"I don't recognize that.",
			"Weird shape.",
			"What's that doing there?",
			"Nothing.",
			"It's a quiet, dusty town.",
			"It looks like there's someone behind you.",
			"Do you really want to know about what's in this picture or do you just like it because it's strange?",
			"What would I really say?",
			"Oh, ok, that's interesting.",
			"Yep.",
			"It must be around midnight.",
			"If you listen to people, you'll find out what that's all about.",
			"It looks like a ghost pouring water."
		};
		pTree = new string[] {
			"Who are you going to show these pictures to?",
			"Do you really think that anyone else is going to be interested in these pictures?",
			"You'd get more interesting pictures if you took them during the day.",
			"That's a weird tree."
		};
		pPalmera = new string[] {"That's the seven-headed palm! Tourists come to see that."};
		pBush = new string[] {
			"You have a picture of a bush, congratulations!",
			"That's a strange plant.",
			"Mmmh.",
			"I saw a man jump out of there naked once.",
			"I can see a face in that bush.",
			"That’s the god of bats.",
			"In the tall grass."
		};
		pHouse = new string[] {
			"You can't see it but we were just around the corner having a party.",
			"Is that my window?",
			"Do any of these pictures remind you of home?",
			"You're really thorough with your photography.",
			"Could you ever see yourself settling down here?",
			"Are you wondering where all the people are?",
			"That's where my friend lives, that's funny you took a picture of it.",
			"Where evangelicals live.",
			"Looks like a tourist picture.",
			"Unfinished.",
			"That's where my friends and I hang out.",
			"That's where the other restaurant is.",
			"Oh, I had forgotten about that place."
		};
		pMeditation = new string[] {
			"That looks like a great place to relax.",
			"At a lake full of grass and trees."
		};
		pDevil = new string[] {"That place is spooky."};
		pDog = new string[] {
			"Watch out for those dogs.",
			"That dog looks angry.",
			"Whatever you're doing seems difficult and strange."
		};
		pWall = new string[] {
			"I'm sure there's something on the other side of that wall, but I don't know.",
			"What do you think of this place?",
			"Cracked and dirty.",
			"Too high, you can't see anything.",
			"There's going to be a hotel there."
		};
		pOldHouse = new string[] {
			"Oh that's that house over here.",
			"You're finding all sorts of interesting things.",
			"Creeping around at night like that, maybe YOU'RE a ghost!",
			"Where do you find things like this?"
		};
		pRestaurant = new string[] {
			"It was a foreigner who painted those murals.",
			"Can you think of any solutions to what happened at the restaurant?"
		};
		pSign = new string[] {"Is this all you came here to do?"};
		pJulia = new string[] {"That's your best picture."};
		pLago = new string[] {"That's not a real lake."};
		pCar = new string[] {
			"If you hear about a place to go, tell the taxi driver.",
			"Taxis stop everywhere. You need them to get around."
		};
		pAlley = new string[] {
			"What would you do if you grew up here?",
			"You're going to get robbed if you hang out back there.",
			"Nothing but garbage back there.",
			"Why do you take such ugly pictures?",
			"Don't show that to people back home.",
			"Is that my backyard?",
			"Somebody said they saw you over there.  We were wondering what you were doing.",
			"That picture kind of kills two birds with one stone, doesn't it?",
			"That's a lot of rubble and garbage.",
			"Stay out of places where it's too dark.",
			"There's still earthquake wreckage on the south side of town."
		};
		// Empty on purpose for generic: church photos go straight to the verb templates.
		pChurch = new string[0];
		pAnimal = new string[] {
			"Chickens?",
			"It's you!",
			"I see a picture of a cloud.",
			"Looks dead.",
			"They only come out at night.",
			"It looks like they're made of glass."
		};
		// Used only through getVerbing; the list needs at least one entry or the lookup fails.
		verbings = new string[] {
			"deciding what to have for dinner",
			"gambling at cards",
			"sitting around and gambling",
			"hiding",
			"admiring the devil",
			"having an out of body dream",
			"laughing",
			"being serious",
			"doing something private",
			"singing",
			"being annoying",
			"watching tourists come and go",
			"wondering why you're taking all these pictures",
			"waiting for something",
			"soaking up the atmosphere",
			"hoping that there's not another earthquake",
			"wondering when this place is going to take off",
			"thinking about how much this place has changed",
			"doing the same thing every day",
			"rustling in the breeze",
			"sitting in absolute silence",
			"being quietly terrified",
			"holding up an invisible burden",
			"looking down on the world",
			"enjoying being alive"
		};
	}

	/// <summary>
	/// Returns a random verb phrase different from the previous one. For example, with 25 entries
	/// and lastVerbing 24, a draw of 24 becomes 25 and then wraps to 0. With a single entry every
	/// draw is 0 and the same phrase comes back.
	/// </summary>
	public virtual string getVerbing()
	{
		// The int overload of Random.Range excludes the upper bound, so num lies between 0 and
		// Length minus one.
		int num = UnityEngine.Random.Range(0, verbings.Length);
		// Bumping to the next index rather than drawing again keeps this to one random call, at
		// the cost of the next entry being picked slightly more often.
		if (num == lastVerbing)
		{
			num++;
		}
		// Only the bump above can reach Length, so this wrap handles the case where the last entry
		// was a repeat.
		if (num == verbings.Length)
		{
			num = 0;
		}
		// Remembered so that the next call can skip it.
		lastVerbing = num;
		return verbings[num];
	}

	/// <summary>
	/// Plays a recorded interview line when the shown phrase matches a specific entry in the
	/// narrator's lists. Each narrator has its own map from phrase entries to clip indexes, and
	/// only the first matching branch with an unplayed clip runs in a frame. Because this runs
	/// every LateUpdate, the hasPlayed flags are what stop the clip from restarting each frame
	/// while the phrase stays on screen.
	/// </summary>
	public virtual void playInterviews()
	{
		// Requires phraser to be loaded. Only narrators 1, 2 and 3 have clip maps, so other
		// narrators never trigger audio.
		if (whoNarr == 1 && phraser != null)
		{
			// Comparison is by string value, so the clip fires for any displayed text equal to
			// that entry, whichever list produced it.
			if (displayPhrase == phraser.pTree[0] && !hasPlayed[3])
			{
				toPlay.clip = sound[3];
				hasPlayed[3] = true;
				// The clip is set on toPlay, then played through the audio shortcut of its
				// GameObject; both refer to the AudioSource that receives the clip.
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pOldHouse[2] && !hasPlayed[4])
			{
				toPlay.clip = sound[4];
				hasPlayed[4] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pPerson[0] && !hasPlayed[5])
			{
				toPlay.clip = sound[5];
				hasPlayed[5] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pNothing[1] && !hasPlayed[6])
			{
				toPlay.clip = sound[6];
				hasPlayed[6] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pTourist[1] && !hasPlayed[7])
			{
				toPlay.clip = sound[7];
				hasPlayed[7] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pBush[0] && !hasPlayed[8])
			{
				toPlay.clip = sound[8];
				hasPlayed[8] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pHouse[1] && !hasPlayed[9])
			{
				toPlay.clip = sound[9];
				hasPlayed[9] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pHouse[0] && !hasPlayed[10])
			{
				toPlay.clip = sound[10];
				hasPlayed[10] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pWall[0] && !hasPlayed[11])
			{
				toPlay.clip = sound[11];
				hasPlayed[11] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pOldHouse[1] && !hasPlayed[12])
			{
				toPlay.clip = sound[12];
				hasPlayed[12] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pOldHouse[0] && !hasPlayed[13])
			{
				toPlay.clip = sound[13];
				hasPlayed[13] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pRestaurant[2] && !hasPlayed[14])
			{
				toPlay.clip = sound[14];
				hasPlayed[14] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pRestaurant[3] && !hasPlayed[15])
			{
				toPlay.clip = sound[15];
				hasPlayed[15] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pTree[2] && !hasPlayed[20])
			{
				toPlay.clip = sound[20];
				hasPlayed[20] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pDog[2] && !hasPlayed[21])
			{
				toPlay.clip = sound[21];
				hasPlayed[21] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pLago[1] && !hasPlayed[22])
			{
				toPlay.clip = sound[22];
				hasPlayed[22] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pChurch[0] && !hasPlayed[23])
			{
				toPlay.clip = sound[23];
				hasPlayed[23] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pMeditation[0] && !hasPlayed[24])
			{
				toPlay.clip = sound[24];
				hasPlayed[24] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pLago[0] && !hasPlayed[25])
			{
				toPlay.clip = sound[25];
				hasPlayed[25] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pMeditation[1] && !hasPlayed[26])
			{
				toPlay.clip = sound[26];
				hasPlayed[26] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pTree[3] && !hasPlayed[27])
			{
				toPlay.clip = sound[27];
				hasPlayed[27] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pLago[2] && !hasPlayed[28])
			{
				toPlay.clip = sound[28];
				hasPlayed[28] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pLago[3] && !hasPlayed[29])
			{
				toPlay.clip = sound[29];
				hasPlayed[29] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pChurch[1] && !hasPlayed[30])
			{
				toPlay.clip = sound[30];
				hasPlayed[30] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pMeditation[4] && !hasPlayed[31])
			{
				toPlay.clip = sound[31];
				hasPlayed[31] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pTourist[3] && !hasPlayed[32])
			{
				toPlay.clip = sound[32];
				hasPlayed[32] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pChurch[2] && !hasPlayed[33])
			{
				toPlay.clip = sound[33];
				hasPlayed[33] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pPalmera[1] && !hasPlayed[34])
			{
				toPlay.clip = sound[34];
				hasPlayed[34] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pPalmera[2] && !hasPlayed[35])
			{
				toPlay.clip = sound[35];
				hasPlayed[35] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pTree[4] && !hasPlayed[36])
			{
				toPlay.clip = sound[36];
				hasPlayed[36] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pEuroTour[2] && !hasPlayed[37])
			{
				toPlay.clip = sound[37];
				hasPlayed[37] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pOldHouse[6] && !hasPlayed[38])
			{
				toPlay.clip = sound[38];
				hasPlayed[38] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pBrujo[2] && !hasPlayed[39])
			{
				toPlay.clip = sound[39];
				hasPlayed[39] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pWitchGirl[1] && !hasPlayed[40])
			{
				toPlay.clip = sound[40];
				hasPlayed[40] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pMeditation[5] && !hasPlayed[41])
			{
				toPlay.clip = sound[41];
				hasPlayed[41] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pOldHouse[7] && !hasPlayed[42])
			{
				toPlay.clip = sound[42];
				hasPlayed[42] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pBrujo[3] && !hasPlayed[43])
			{
				toPlay.clip = sound[43];
				hasPlayed[43] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pBush[3] && !hasPlayed[61])
			{
				toPlay.clip = sound[61];
				hasPlayed[61] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pBrujo[4] && !hasPlayed[62])
			{
				toPlay.clip = sound[62];
				hasPlayed[62] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pBrujo[5] && !hasPlayed[63])
			{
				toPlay.clip = sound[63];
				hasPlayed[63] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pNothing[4] && !hasPlayed[64])
			{
				toPlay.clip = sound[64];
				hasPlayed[64] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pHouse[7] && !hasPlayed[65])
			{
				toPlay.clip = sound[65];
				hasPlayed[65] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pPassingThrough[1] && !hasPlayed[66])
			{
				toPlay.clip = sound[66];
				hasPlayed[66] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pNothing[5] && !hasPlayed[67])
			{
				toPlay.clip = sound[67];
				hasPlayed[67] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pNothing[6] && !hasPlayed[68])
			{
				toPlay.clip = sound[68];
				hasPlayed[68] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pNothing[7] && !hasPlayed[69])
			{
				toPlay.clip = sound[69];
				hasPlayed[69] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pTree[5] && !hasPlayed[70])
			{
				toPlay.clip = sound[70];
				hasPlayed[70] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pJulia[2] && !hasPlayed[71])
			{
				toPlay.clip = sound[71];
				hasPlayed[71] = true;
				toPlay.audio.Play();
			}
		}
		else if (whoNarr == 2 && phraser != null)
		{
			// Narrator 2 uses clip indexes that do not overlap those used by narrator 1 for the
			// same entries; for example pHouse[0] plays clip 10 under narrator 1 and clip 17 here.
			if (displayPhrase == phraser.pRestaurant[0] && !hasPlayed[1])
			{
				toPlay.clip = sound[1];
				hasPlayed[1] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pJulia[0] && !hasPlayed[2])
			{
				toPlay.clip = sound[2];
				hasPlayed[2] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pJulia[1] && !hasPlayed[16])
			{
				toPlay.clip = sound[16];
				hasPlayed[16] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pHouse[0] && !hasPlayed[17])
			{
				toPlay.clip = sound[17];
				hasPlayed[17] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pTree[2] && !hasPlayed[52])
			{
				toPlay.clip = sound[52];
				hasPlayed[52] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pNothing[4] && !hasPlayed[44])
			{
				toPlay.clip = sound[44];
				hasPlayed[44] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pJulia[4] && !hasPlayed[53])
			{
				toPlay.clip = sound[53];
				hasPlayed[53] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pSign[0] && !hasPlayed[56])
			{
				toPlay.clip = sound[56];
				hasPlayed[56] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pWall[1] && !hasPlayed[57])
			{
				toPlay.clip = sound[57];
				hasPlayed[57] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pSoccer[2] && !hasPlayed[58])
			{
				toPlay.clip = sound[58];
				hasPlayed[58] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pNothing[5] && !hasPlayed[59])
			{
				toPlay.clip = sound[59];
				hasPlayed[59] = true;
				toPlay.audio.Play();
			}
		}
		else if (whoNarr == 3 && phraser != null)
		{
			// Narrator 3 also shares entries such as pJulia[0] with narrator 2 but maps them to
			// different clips (19 here, 2 there).
			if (displayPhrase == phraser.pNothing[0] && !hasPlayed[0])
			{
				toPlay.clip = sound[0];
				hasPlayed[0] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pPalmera[0] && !hasPlayed[18])
			{
				toPlay.clip = sound[18];
				hasPlayed[18] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pJulia[0] && !hasPlayed[19])
			{
				toPlay.clip = sound[19];
				hasPlayed[19] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pChurch[0] && !hasPlayed[46])
			{
				toPlay.clip = sound[46];
				hasPlayed[46] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pTourist[1] && !hasPlayed[47])
			{
				toPlay.clip = sound[47];
				hasPlayed[47] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pBrujo[2] && !hasPlayed[48])
			{
				toPlay.clip = sound[48];
				hasPlayed[48] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pTourist[2] && !hasPlayed[49])
			{
				toPlay.clip = sound[49];
				hasPlayed[49] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pTourist[3] && !hasPlayed[50])
			{
				toPlay.clip = sound[50];
				hasPlayed[50] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pPerson[4] && !hasPlayed[51])
			{
				toPlay.clip = sound[51];
				hasPlayed[51] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pWall[1] && !hasPlayed[54])
			{
				toPlay.clip = sound[54];
				hasPlayed[54] = true;
				toPlay.audio.Play();
			}
			else if (displayPhrase == phraser.pPalmera[1] && !hasPlayed[55])
			{
				toPlay.clip = sound[55];
				hasPlayed[55] = true;
				toPlay.audio.Play();
			}
		}
	}

	/// <summary>
	/// Resolves scene references by GameObject name. It must run before nextPhrase, which reads MS,
	/// and before loadIndPhrases, which reads the character transforms.
	/// </summary>
	public virtual void Main()
	{
		// GameObject.Find returns null when no active object has the name, and reading transform
		// from it would then throw, so each named object must be present and active when this
		// runs.
		brujo = GameObject.Find("brujoMiguel").transform;
		nino = GameObject.Find("storyTeller").transform;
		tourist = GameObject.Find("peruvianTourist").transform;
		euroTour = GameObject.Find("europeTourist").transform;
		nurse = GameObject.Find("nurse").transform;
		soccerBoy = GameObject.Find("soccerBoy").transform;
		daughterWitch = GameObject.Find("daughterWitch").transform;
		barGirl = GameObject.Find("barGirl").transform;
		barGuy = GameObject.Find("barGuy").transform;
		MO = GameObject.Find("mainScriptObject").transform;
		// Gets the mainScript component from the object found above; nextPhrase reads whichPause
		// from it.
		MS = (mainScript)MO.gameObject.GetComponent(typeof(mainScript));
	}
}

/*
 * Lets the player use a person or object by pressing E while within doDistance and while facing is
 * true. Update sets interactable from the distance and facing, then on the key press branches on
 * whatDo: a conversation with camera setup, a run of tutorial phrases, a sound, a teleport or a
 * single prompt. Many branches rewrite whatDo so the next press does something else, or set
 * doDistance to 0 so the object can no longer be used. State is shared through MS flag arrays,
 * tutorial.tryShow flags and the static mainScript.talkedAboutEarthquake. Main fills every
 * reference by scene object name, and Update needs PC, MS, tutorial and charCam already set.
 */
using UnityEngine;

[System.Serializable]
public class interactPerson : MonoBehaviour {
    public Transform PC; //the player character
    /// <summary>
    /// Once set to 0 the object can never be used again, because a distance is never below 0.
    /// </summary>
    public float doDistance=2;	//distance to the object to interact
    public float dist; //distance between player and interactable object
    public int whoAmI; //which certain object this is for certain deeds
    public bool interactable;
    /// <summary>
    /// -1 matches no branch, so a press does nothing except set interacted.
    /// </summary>
    public int whatDo; //which is the activity object should do when is interacted
   
   public Transform mainScriptObject;
    public mainScript MS;
    public narrativeHolder narrative; //to know they keyedText
    public tutorialScript tutorial;
   
    public Transform pictureTakeCam;
    public takePicture TP;
   
   public bool interacted; //to know if person interacted
   
    //references to the cameras used in conversations
    public Transform charCam; //the camera where charCam activity sit
    public Transform myCam; //the specific camera this kind of person uses
    //certain nationality camera list
    public Transform brujoCam;
    public Transform ninoCam;
    public Transform touristCam;
    public Transform euroCam;
    public Transform nurseCam;
    public Transform soccerCam;
    public Transform daughterCam;
    public Transform girlCam;
    public Transform guyCam;
   
    /// <summary>
    /// Counts presses in the phrase-sequence branches (3, 4, 5, 13, 16 and 20). Nothing here resets
    /// it, so one object keeps a single running count.
    /// </summary>
    public int listPhrases=0;
    /// <summary>
    /// Index into tutorial.tryShow, worked out from listPhrases in the sequence branches.
    /// </summary>
    public int showPhrase;

    /// <summary>
    /// Cleared once per second by askLookedAt, so it stays true only if it is set again within that
    /// second.
    /// </summary>
    public bool facing;
   
   public soundInitiate sounder;
   
   //to know where to put the camera after interaction
    public Transform PCinside;
    public Transform PCoutside;
   //sounds to active outside or inside
    public Transform ambient01;
    public Transform ambient02;

    
	// Use this for initialization
	public virtual void Start () {
        // First call after 1 second, then once every second, for the life of the component.
        InvokeRepeating("askLookedAt",1,1);
	}
	
	// Update is called once per frame
	public virtual void Update () {
        dist = Vector3.Distance(transform.position, PC.position);
        if (dist < doDistance && facing)
        {
            interactable = true;

            // While the tutorial shows tutText[8], being in range of anything except the boulder
            // (whatDo 8) raises tryShow[3].
            if (tutorial.text == tutorial.tutText[8] && whatDo != 8)
            {
                tutorial.tryShow[3] = true;
            }
        }
        else
        {
            interactable = false;
        }
        
       //always stops 
        if (whatDo == 6 && mainScript.talkedAboutEarthquake)
        {
            doDistance = 0;
            whatDo = -1;
        }

       // GetKeyDown is true only on the frame the key goes down, so holding E triggers one action.
       if(interactable && Input.GetKeyDown("e"))
        {
            //main peoples(13)
            if (whatDo == 0)
            {
                //track everying done
                if (MS.todoDone[2])
                {
                   MS.todoDone[5] = true;
                   
                }

                if (MS.todoDone[8])
                {
                    MS.todoDone[9] = true;

                }

                if (MS.todoDone[14])
                {
                    MS.todoDone[17] = true;
                }

                MS.todoDone[2] = MS.todoDone[8] = MS.todoDone[14] = true;
               
                // Taken from whoAmI before the per-person switch below.
                narrative.whoNarr = whoAmI; //tell who's speaking here

                MS.state = 1;
                MS.whichPause = 1;

                //reset the count of job pictures
                MS.picsSeen = 0;
                //but each character may have their required amount of pictures
                MS.maxPics = 0;

                //call charCam
                charCam.camera.enabled = true;

               //depending on whoAmI make a different option

                if (whoAmI == 1)
                {
                    myCam = brujoCam;
                    MS.todoDone[0] = true;
                    MS.observed[18] = true;
                    MS.chatDonMiguel.gameObject.SetActive(true);
                   
                }
                else if (whoAmI == 2)
                {
                    myCam = ninoCam;
                    // whatDo 9 makes the next press show the pictures-required prompt, and that
                    // prompt puts whatDo back to 0.
                    MS.maxPics = 10;
                    whatDo = 9;
                    MS.observed[3] = true;
                    MS.chatStoryteller.gameObject.SetActive(true);
                    

                }
                else if (whoAmI == 3)
                {
                    myCam = touristCam;
                    MS.observed[2] = true;
                    MS.chatAldo.gameObject.SetActive(true);
                   

                }
                else if (whoAmI == 4)
                {
                    myCam = euroCam;
                    MS.chatEuro.gameObject.SetActive(true);

                }
                else if (whoAmI == 5)
                {
                    myCam = nurseCam;
                    // As with person 2, the next press shows prompt 56 and then returns to the
                    // conversation branch.
                    whatDo = 10;
                    MS.observed[7] = true;
                    MS.chatSofia.gameObject.SetActive(true);

                }
                else if (whoAmI == 6)
                {
                    myCam = soccerCam;
                    MS.chatSoccer.gameObject.SetActive(true);

                }
                else if (whoAmI == 7)
                {
                    myCam = daughterCam;
                    MS.maxPics = 6;
                    // The next press goes to the letter branch, which then disables this object
                    // for good.
                    whatDo = 2;
                    MS.observed[15] = true;
                    MS.chatDaughter.gameObject.SetActive(true);

                }
                else if (whoAmI == 8)
                {
                    myCam = girlCam;
                    MS.observed[14] = true;
                    MS.chatBarGirl.gameObject.SetActive(true);
                }
                else if (whoAmI == 9)
                {
                    myCam = guyCam;
                    // The next press shows the bar guy line, then disables the object.
                    whatDo = 7;
                    MS.observed[20] = true;
                    MS.chatBarGuy.gameObject.SetActive(true);
                   
                }
                else if (whoAmI == 10)
                {
                    MS.observed[19] = true;
                    
                }
                else if (whoAmI == 11)
                {
                }
                else if (whoAmI == 12)
                {
                }
                else if (whoAmI == 13)
                {
                }
                else if (whoAmI == 14)
                {
                
                }
                else if (whoAmI == 15)
                {
                        
                }
                          

                    //call cam can see and be seen by my camera position
                    charCam.transform.parent = myCam.transform;
                    // Parented first, then moved onto myCam's pose, so charCam follows that camera
                    // afterwards. For whoAmI 10 to 15 myCam is not reassigned and keeps whatever
                    // it last held.
                    charCam.transform.position = myCam.transform.position;
                    charCam.transform.eulerAngles = myCam.transform.eulerAngles;

               
                    
                   
            }
            //niche run
            else if (whatDo == 1)
            {
                tutorial.tryShow[4] = true;

                //irrevocable stop
                doDistance = 0;
                whatDo = -1;
            }

            //letter from the forest
            else if (whatDo == 2)
            {
                tutorial.tryShow[10] = true;
                //irrevocable stop
                doDistance = 0;
                whatDo = -1;

            }
            //read a tag first
            else if (whatDo == 3)
            {
                listPhrases++;
                // The first press gives 11 and the fifteenth gives 25. From the sixteenth press
                // on, every press lands on the clamp value 26.
                showPhrase = 10 + listPhrases;
                if(showPhrase>26)
                {
                    showPhrase = 26; //no true so no show
                }
                tutorial.tryShow[showPhrase]=true;
            }
            //read a poster first
            else if (whatDo == 4)
            {
                listPhrases++;
                // Presses show 27 to 37, and from the twelfth press on every press gives 38.
                showPhrase = 26 + listPhrases;
                if (showPhrase > 38)
                {
                    showPhrase = 38; //no true so no show
                }
                tutorial.tryShow[showPhrase] = true;
            }
            //account of the earthquake
            else if (whatDo == 5)
            {
                listPhrases++;
                // Presses show 39 to 48, and from the eleventh press on every press gives 49.
                showPhrase = 38 + listPhrases;
                if (showPhrase > 49)
                {
                    showPhrase = 49; //no true so no show
                }
                tutorial.tryShow[showPhrase] = true;
            }
            //when play has spoken about earthquake he stops
           else if (whatDo == 6)
           {
                if(mainScript.talkedAboutEarthquake)
                {
                    
                    destroyScript DS=(destroyScript)this.gameObject.GetComponent(typeof(destroyScript));
                    if (DS != null)
                    {
                        DS.lookedAt();
                    }
                }
                else 
                {
                    tutorial.tryShow[50] = true;
               
                    // Static, so it is shared by every instance. The next Update, through the
                    // check near the top, disables all whatDo 6 objects.
                    mainScript.talkedAboutEarthquake = true;
                }
           }
            //bar guy
            else if (whatDo == 7)
            {
                tutorial.tryShow[51] = true;
                //irrevocable stop
                doDistance = 0;
                whatDo = -1;

            }
            //roll the boulder
            else if (whatDo == 8)
            {
               
               // Fetched again on each press, and the result overwrites the public field.
               sounder=(soundInitiate)this.gameObject.GetComponent(typeof(soundInitiate));
               sounder.makeSound();
               MS.observed[4] = true;
            }
            //the prompt telling pictures are required
            else if (whatDo == 9)
            {
                tutorial.tryShow[55] = true;
                whatDo = 0;
            }
            else if (whatDo == 10) //not enough pictures prompt
            {
                tutorial.tryShow[56] = true;
                whatDo = 0;
            }
            //dock str any picture field
            else if (whatDo == 11)
            {
                tutorial.tryShow[57] = true;
                whatDo = 0;
                doDistance = 0;
            }
            //dock list
            else if (whatDo == 12)
            {
                tutorial.tryShow[58] = true;
                whatDo = 0;
                doDistance = 0;
            }
            //dock str record
            else if (whatDo == 13)
            {
                listPhrases++;
                // The first two presses show 60 and 61. The third gives 62, which shows nothing
                // and sets doDistance to 0, so the sequence ends.
                showPhrase = 59 + listPhrases;
                if (showPhrase > 61)
                {
                    whatDo = 0;
                    doDistance = 0;
                }
                else
                {
                    tutorial.tryShow[showPhrase] = true;
                }
                
            }
            
            //go inside L and M
            else if (whatDo == 14)
            {
                // whatDo 14 moves the player to PCoutside and starts both ambient sounds. whatDo
                // 15 below moves the player to PCinside and stops them.
                PC.transform.position = PCoutside.transform.position;
                PC.transform.eulerAngles = PCoutside.transform.eulerAngles;
                this.audio.Play();
                ambient01.audio.Play();
                ambient02.audio.Play();
            }
            
            //go outside L and M
            else if (whatDo == 15)
            {
                PC.transform.position = PCinside.transform.position;
                PC.transform.eulerAngles = PCinside.transform.eulerAngles;
                this.audio.Play();

                ambient01.audio.Stop();
                ambient02.audio.Stop();
            }
            
            //spiritual tree but  also dock after earthquake
            else if (whatDo == 16 )
            {
                listPhrases++;
                // Presses show 63, 64 and 65. The fourth gives 66 and ends interaction through
                // doDistance 0.
                showPhrase = 62 + listPhrases;
                if (showPhrase > 65)
                {
                    whatDo = 0;
                    doDistance = 0;
                }
                else
                {
                    tutorial.tryShow[showPhrase] = true;
                }

                // Checked after the branch above, so it fires only on the second press (64),
                // together with showing that phrase.
                if (showPhrase == 64)
                {
                    MS.numDrops = 0;
                    this.audio.Play();
                }
                
            }

            else if (whatDo == 17) //the fishing shed
            {

                tutorial.tryShow[54] = true;

            }

            else if (whatDo == 18) //pancho e tonino
            {
                // Only the first press shows 72. After that the object stays on whatDo 19 and
                // shows 73 every time.
                tutorial.tryShow[72] = true;
                whatDo = 19;

            }

            else if (whatDo == 19) //pancho e tonino
            {

                tutorial.tryShow[73] = true;
                // Needed here because the check at the end skips whatDo 19. So the press that
                // turns 18 into 19 leaves interacted unchanged, and the first 19 press sets it.
                interacted = true;
                

            }

            //por do sol
            else if (whatDo == 20)
            {
                listPhrases++;
                // Presses show 74 to 77. The fifth gives 78 and sets whatDo to 0 without touching
                // doDistance, so the next press opens a conversation instead.
                showPhrase = 73 + listPhrases;
                if (showPhrase > 77)
                {
                    whatDo = 0;

                }
                else
                {
                    tutorial.tryShow[showPhrase] = true;
                }
            }

            //médico do imposible
            else if (whatDo == 21)
            {

                tutorial.tryShow[78] = true;

            }

            //so there are peoples that don't want everything every time
            if (whatDo != 19)
            {
                interacted = true;
            }
        }
	}
   
    /// <summary>
    /// Clears facing. The call from Start repeats it every second.
    /// </summary>
    public virtual void askLookedAt()
    {
        facing = false;
    }

    public virtual void Main()
    {
        // GameObject.Find returns only active objects. If any of these names is missing or
        // inactive, reading .transform throws a NullReferenceException.
        PC = GameObject.Find("PLAYER").transform;
        mainScriptObject = GameObject.Find("mainScriptObject").transform;
        MS = (mainScript)mainScriptObject.GetComponent(typeof(mainScript));
        narrative = (narrativeHolder)mainScriptObject.GetComponent(typeof(narrativeHolder));
        // MS sits on mainScriptObject, so the tutorial is read from that same object.
        tutorial = (tutorialScript)MS.gameObject.GetComponent(typeof(tutorialScript));
        pictureTakeCam = GameObject.Find("pictureTakeCam").transform;
        TP = (takePicture)pictureTakeCam.GetComponent(typeof(takePicture));
        charCam = GameObject.Find("charCam").transform;
        brujoCam = GameObject.Find("brujoCam").transform;
        ninoCam = GameObject.Find("ninoCam").transform;
        touristCam = GameObject.Find("touristCam").transform;
        euroCam = GameObject.Find("euroCam").transform;
        nurseCam = GameObject.Find("nurseCam").transform;
        soccerCam = GameObject.Find("soccerCam").transform;
        daughterCam = GameObject.Find("daughterCam").transform;
        girlCam = GameObject.Find("girlCam").transform;
        guyCam = GameObject.Find("guyCam").transform;
        PCinside = GameObject.Find("PCinsideRest").transform;
        PCoutside = GameObject.Find("PCoutsideRest").transform;
    }

}

/*
 * Fills one character's sets of dialogue lines at startup, with one string array per subject. The
 * lines come from hard-coded tables, chosen by the whoAmI value of the interactPerson component
 * held in IP. Main looks up IP, the object named mainScriptObject, and that object's
 * narrativeHolder and mainScript components. Start then reads IP and narr, so those references
 * must be set before Start runs. Start first resets PS to a zeroed array sized by
 * narr.numObjectTypes when mainScript.newGame is true, then calls at most one of nine loaders.
 * Each loader assigns fresh arrays to all thirty-three phrase fields, replacing whatever the
 * Inspector held for them.
 */
using UnityEngine;
using System;

/// <summary>
/// The Serializable attribute comes from System, as does the String alias used by every loader,
/// which is why both using directives are needed.
/// </summary>
[Serializable]
public class personPhrases : MonoBehaviour
{
	/// <summary>
	/// Of all the code shown, only Start writes PS. On a new game it becomes an array of
	/// narr.numObjectTypes zeros; otherwise it keeps its serialized contents. None of the loaders
	/// touch it, so changing whoAmI never resets it.
	/// </summary>
	public int[] PS ;

	/// <summary>
	/// Every loader assigns this array, and its size depends on the loader: loadBrujo gives it
	/// eight entries (indexes 0 to 7), loadNino six and loadSoccer one. Code that picks an entry
	/// must bound its index by Length, not by a fixed count.
	/// </summary>
	public string[] pNothing ;

	/// <summary>
	/// All nine loaders give this array exactly two entries, so indexes 0 and 1 are valid whichever
	/// whoAmI value was loaded.
	/// </summary>
	public string[] pDestroy ;

	/// <summary>
	/// The entry count ranges from two (loadNino, loadSoccer, loadGuy) to seven (loadNurse), so no
	/// single index bound fits every loader.
	/// </summary>
	public string[] pPerson ;

	public string[] pTree ;

	public string[] pBush ;

	public string[] pDog ;

	/// <summary>
	/// As a public field it is serialized and shown in the Inspector, but any Inspector value is
	/// replaced as soon as Start runs one of the loaders.
	/// </summary>
	public string[] pWall ;

	public string[] pOldHouse ;

	public string[] pHouse ;

	public string[] pRestaurant ;

	public string[] pSign ;

	/// <summary>
	/// Like the other phrase fields, it is null until a loader or the Inspector sets it. If whoAmI
	/// is outside 1 to 9, Start leaves it as it was.
	/// </summary>
	public string[] pJulia ;

	public string[] pCar ;

	public string[] pAlley ;

	public string[] pPalmera ;

	public string[] pChurch ;

	public string[] pMeditation ;

	public string[] pDevil ;

	public string[] pLago ;

	public string[] pTourist ;

	public string[] pNino ;

	public string[] pBrujo ;

	public string[] pSoccer ;

	/// <summary>
	/// loadEuroTour sets this to a zero-length array rather than null, so Length reads as 0 and any
	/// index throws IndexOutOfRangeException.
	/// </summary>
	public string[] pNurse ;

	public string[] pBarGirl ;

	public string[] pBarGuy ;

	public string[] pEuroTour ;

	public string[] pWitchGirl ;

	public string[] pWitchBoy ;

	public string[] pOtherNurse ;

	public string[] pPassingThrough ;

	/// <summary>
	/// loadBrujo gives this array twenty-two entries, indexes 0 to 21, while every other loader
	/// gives it exactly one.
	/// </summary>
	public string[] pPalmRead ;

	/// <summary>
	/// Zero-length in every loader except loadNurse, which gives it a single entry.
	/// </summary>
	public string[] pAnimal ;

	/// <summary>
	/// Start reads IP.whoAmI without a null check. IP must therefore be assigned, by Main or in the
	/// Inspector, before Start runs, or Start throws NullReferenceException before any loader is
	/// called.
	/// </summary>
	public interactPerson IP ;

	/// <summary>
	/// Main sets this from the GameObject named mainScriptObject. Only Main uses it, as the way to
	/// reach narr and MS.
	/// </summary>
	public Transform MSO ;

	/// <summary>
	/// Start reads narr only inside the new-game branch, so a null narr causes a
	/// NullReferenceException only when mainScript.newGame is true.
	/// </summary>
	public narrativeHolder narr ;

	/// <summary>
	/// Main takes this from the same object as narr. The newGame flag that Start checks is static
	/// and read through the type, so that check does not go through MS.
	/// </summary>
	public mainScript MS ;

	/// <summary>
	/// The PS reset comes before the loader call, but the two are independent, because no loader
	/// reads or writes PS. Start is virtual, so a subclass override replaces this whole sequence
	/// unless it calls the base method.
	/// </summary>
	public virtual void Start ()
	{
		// A static flag shared by all instances. When it is false, PS keeps whatever array it
		// already had, which may be null if nothing was serialized.
		if ( mainScript.newGame )
			PS = new int[ narr.numObjectTypes ];
		// Dispatch on whoAmI: 1 runs loadBrujo, 2 loadNino, 3 loadTourist, 4 loadEuroTour, 5
		// loadNurse, 6 loadSoccer, 7 loadDaughter, 8 loadGirl and 9 loadGuy. Any other value, such
		// as 0 or 10, matches no branch, and every phrase array keeps its prior value, null unless
		// serialized.
		if ( IP.whoAmI == 1 )
			loadBrujo ();
		else if ( IP.whoAmI == 2 )
			loadNino ();
		else if ( IP.whoAmI == 3 )
			loadTourist ();
		else if ( IP.whoAmI == 4 )
			loadEuroTour ();
		else if ( IP.whoAmI == 5 )
			loadNurse ();
		else if ( IP.whoAmI == 6 )
			loadSoccer ();
		else if ( IP.whoAmI == 7 )
			loadDaughter ();
		else if ( IP.whoAmI == 8 )
			loadGirl ();
		else if ( IP.whoAmI == 9 )
			loadGuy ();
	}

	/// <summary>
	/// Start calls this when IP.whoAmI is 1. It assigns new array instances to all thirty-three
	/// phrase fields and nothing else. Because every field is assigned, no lines from an earlier
	/// set survive. Any caller still holding a reference to an old array keeps the old contents.
	/// Being public and virtual, it can be called again later, or overridden so that Start runs the
	/// override for value 1.
	/// </summary>
	public virtual void loadBrujo ()
	{
		// Inside a C# double-quoted string, \' and a plain ' produce the same character, so the
		// loaders mix both forms freely. Only an unescaped double quote or backslash would break a
		// literal.
		pTourist = new String[]{ "That\'s one of my clients!  He can tell you more about your pictures than I can." , "He was a man in love, not only with nature but with Peruvian women." , "Are you sure you want to interview me?  This guy knows more than I do!" , "They\'ve come here for the favorable karma, open portals." };
		pNino = new String[]{ "How much money did you give him? Don\'t give him too much, he\'s just a kid." , "Are you trying to document the children telling stories?" };
		// Six entries, indexes 0 to 5. The spaced dots are ordinary text within the strings and
		// have no special meaning to C#.
		pBrujo = new String[]{ "Instead of photos of my head, you should go find the palmera, it has seven." , "I\'m having an out-of-body experience." , "The difference between brujos and shamans, is that brujos actually are. . . people who practice this knowledge as a science." , "OK, my name is Tomas Ruben, Tomas Ruben Salcedo Ortiz.  This name is a mix of influences, European and Incan." , "This is part of my . . . story of my name, my origins, the races . . . and where I am now." , "Although in many ways I struggled through my first relationship, because she did not understand that I changed in favor of entering this mystical world. . . now, 9 years after dedicating myself to this, I feel good!" };
		pSoccer = new String[]{ "I\'ve seen him around." };
		pNurse = new String[]{ "Watch out for her!" };
		pBarGirl = new String[]{ "Some people come here to work for the tourists." , "A lot of people leave after they finish school because there\'s nothing really here." };
		pEuroTour = new String[]{ "She wanted me to help her find out about her past, but she didn\'t like what I told her." , "I offered to do a San Pedro ceremony with her if she brought a big group of friends." , "We have no record of names of witches because they were always killed off." };
		pWitchGirl = new String[]{ "That\'s Julia\'s daughter, someone you have to talk to." , "There are few witches because in various epochs they were imprisoned, punished. . . because of their forbidden knowledge, no?" };
		pOtherNurse = new String[]{ "I think she\'s a nurse." };
		pBarGuy = new String[]{ "He\'s my bartender!" , "Has he seen this photo?" , "You\'ve got a lot of pictures of Daniel." };
		pPassingThrough = new String[]{ "Don\'t know him.  Be careful who you talk to." , "They work 8-10 hours in the fields under the sun, for not a terribly large salary." };
		pWitchBoy = new String[]{ "That\'s the witch Julia\'s grandson.  He can show you around." , "He doesn\'t look excited." , "Did they help you out?" };
		pPerson = new String[]{ "There was a man who only had three fingers on his right hand.  He\'s the one who made the suspension bridges." , "I can tell a lot by a person\'s hands:  who they are, were, will be..." , "You should take a photo of someone\'s palm and show it to me." };
		// Eight entries, the largest pNothing set among the loaders.
		pNothing = new String[]{ "Someone said they saw a Jarjacho there.  Do you know what that is?  It\'s a man who walks around wearing the skin of an animal for a mask.  He\'s not a person." , "What else would you like to know?" , "Wow, that\'s strange." , "I\'ll find you something good to photograph." , "Well, there are so many stories. Cachiche grows legends and stories." , "Cachiche is a place with large concentration of energy. Here you will find your answers." , "I hope this serves you." , "Some come perhaps for the forces and all the spiritual energy here. It seems like one can also visualize images, no?  It surprises us when it jumps out of the photo, but that\'s part of the mysticism of Cachiche, no?" };
		// The last entry uses a typographic apostrophe, a non-ASCII character. The source must
		// stay in an encoding that keeps it, such as UTF-8, or the text will change when the file
		// is saved.
		pTree = new String[]{ "Before it was a forest, very dense, but with a large concentration of energy." , "Whenever I have time I\'ll walk you around and show you all the important things.  Would you like that?" , "Watch out because at midnight the witches heads fly.  They do this to fly between your legs and steal your soul.  People are afraid so they walk with their legs close together." , "It could be several hundred people who have encountered witches heads among the trees... carob trees and huarangos." , "People are very afraid of crossing there.  They\'re paralyzed by fear of the spirit that appears there." , "You’re certain that you hear the siren song, but it’s the wind in the treetops that makes this noise. Their songlike groan is sometimes mistaken for crying." };
		pPalmera = new String[]{ "Have a kid tell you about the palm with seven heads." , "People tell evil stories, stories about sacrifices.  I hear it all around here." , "For example, there appears to be a man who doesn\'t touch the ground, who walks about thirty or forty centimeters off of the ground." };
		pBush = new String[]{ "I disagree with a lot of experts on medicinal plants.  I would say that 90% of them take advantage of the naivete of people." , "My kids planted a bush like that." , "My father was a farmer in Arequipa." , "I was already learning chemistry as a child, in an experience with nature itself." };
		pHouse = new String[]{ "It\'s amazing how long this place has been isolated, and there are more than 1500 families here." , "Although we\'re only a mile and a half from downtown, we've only had sewage pipes for barely half a year." , "The witch Julia\'s daughter and grandson live in that house.  I\'ll introduce you to them, they\'ll have good stories for you." , "Someone said there was someone rattling their door trying to get in last night.  I have to tell you since everyone knows you were wandering around all night, they\'re a bit suspicious." , "That\'s the kind of thing you could get in trouble for." , "Jarjacho is a ghost you see in the fields outside of town who wears skins over his face." , "Since you\'re here for a while you should check out the Devil\'s House." , "The locals are not worried much about the town\'s history. The population has evolved, and soon the children of witches won\'t believe in witches!" };
		pChurch = new String[]{ "And so, when Julia died, they buried her.  Coordinated by an italian, some brothers were charged with constructing her monument.  And this is the monument they wanted to put in the main town square over there.  And people said, \'No, we can\'t have that there, we\'re Catholics, there\'s a church over there, etc.  Take it to another city.\'" , "Here you can find the solution to many problems.  But your problems are normally born within you." , "They use things like skulls, but in the end it was all a disguise so that the Catholic religion would not punish them." };
		// The dash in the third entry is a single non-ASCII character, with the same encoding
		// caution as the apostrophes above.
		pMeditation = new String[]{ "The owner is my friend, Pepe Lozano.  Over there is where I\'ve been doing meditation.  It has a good energy, it\'s really beautiful." , "There\'s a lot that\'s pretty in the San Pedro lagoon." , "This is where I come to meditate, relax.  I can also doblar—leave my body.  One time I left and saw my dad.  I thought I was dreaming but he said he also saw me.  It turns out I had slept for 26 hours." , "My friend built this house but people came in the night and robbed it, took the toilet, pieces of the wall.  I told him he just needs to make it more rustic.  Then people can come out and use it as a center of meditation." , "Neither good luck nor bad luck exist.  The person looking for luck discovers that here is peace, harmony, and all you could want." , "There were shamans hidden in this mountain." };
		pDevil = new String[]{ "A man made a pact with the devil to fill his house with gold." };
		pDog = new String[]{ "One thing you should look for is people turning into animals." , "I\'ll show you how to leave your body and roam around as an animal." , "They also talk about turning into animals such as turkeys and pigs.  They run like animals, but it\'s a form of \'doubling\'." };
		pWall = new String[]{ "The word \'Cachiche\' comes from the Quechua language: \'Cachi\' means \'salt\' and \'Cachiche\' means \'salt\' or \'salty\'." , "There\'s a prison nearby.  But I don\'t think that\'s it." , "Those walls survived the earthquake." , "I want something big to happen here." , "Are you taking the kinds of pictures you want?" };
		// Eight entries. The ellipsis in the third is one Unicode character, not three periods, so
		// it counts as one character in the string's Length.
		pOldHouse = new String[]{ "The house had an open skylight in the ceiling which Julia asked to be left open, and she slept there naked." , "Julia slept on the floor in feather pillows, and every Tuesday and Friday two guys came and requested that she take them into her room to sleep with them." , "A pig came out of there once that was turning around in circles… but it wasn\'t exactly a pig, because all pigs were locked up behind the house." , "I met my grandfather there once when my spirit left my body and wandered around." , "And I talked to my grandfather later about what I saw in my dream and he confirmed it!  Ha ha." , "Angel is the grandson of the bruja Julia. He gives people tours of the old houses." , "What is certain is that they hid over there." , "All the witches were looking for a place with a concentration of energy." };
		// Eleven entries, indexes 0 to 10, the largest pRestaurant set of any loader.
		pRestaurant = new String[]{ "This restaurant used to be a museum before an earthquake destroyed everything.  The walls with murals are the originals from when it used to be a museum." , "After the 8.0 earthquake struck in 1997, robbers came by with large trucks and hauled off most of my stuff." , "I had gradually made this museum look really nice, to represent the mix of customs that are developed here in Cachiche between Europeans, Incan shamans, Africans..." , "Then came the earthquake and destroyed everything and I had to begin all over again." , "Eventually I\'m going to add on a hotel." , "I\'ll open up the restaurant again in a couple of hours." , "I\'ll show you where you are going to sleep later and you\'ll have breakfast with us as well." , "Don\'t pay for anything, you\'re our guest.  The room I have for you is dusty but is usable." , "I built the restaurant\'s kitchen myself in what used to be a gallery." , "My friend is helping me put together a website to advertise the restaurant." , "These are the original walls of the museum before it was destroyed by the earthquake." };
		pSign = new String[]{ "Have you been to all parts of town?  I\'ll take you to the San Pedro lagoon." , "This place is going to be really different next time you come back!" };
		pJulia = new String[]{ "Kids here will recite the story of the witch to you for a little money." , "Julia was actually not a skinny white lady like the statue." , "She has a very European profile. The owl represents wisdom and the skull is on the other side represents the spiritual part." };
		pLago = new String[]{ "That there is an oxidation pond.  The stuff that goes through there is what comes out of the drain." , "Every lagoon has its story." , "There\'s a lot of beauty in the San Pedro Lagoon. Have you been to San Pedro?  Now we\'ll go." , "So then he came back as a hummingbird... he transformed into a hummingbird.  Because this guy died, his soul reincarnated into a hummingbird.  You\'ll notice that hummingbirds always fly together." };
		pCar = new String[]{ "I\'ll take you on a ride somewhere on my motorcycle." , "That car goes back to Ica." };
		pAlley = new String[]{ "There\'s nothing there, but there\'s another alley that\'s important.  I\'ll tell you the legend of the fat witch." };
		// Two entries here, the same count every loader gives pDestroy.
		pDestroy = new String[]{ "Look at that, just like my restaurant." , "One day we\'ll have places that survive earthquakes." };
		// Twenty-two entries, indexes 0 to 21. No other loader gives pPalmRead more than one.
		pPalmRead = new String[]{ "That line indicates a short life." , "It looks like that person experienced betrayal." , "Someone depends on that person." , "Do you see the scar?  That person needs to calm down." , "The line is long and swooping.  Did you know you can read the future of a town like you read a palm?  Trace the roads with your camera." , "I see deep heartbreak." , "This indicates that they are not comfortable with emotions." , "That line is broken." , "They don\'t like being told what to do." , "There\'s some personal agony." , "Camus said that if he traced the entire relief of the world with his finger, he wouldn\'t understand it anymore." , "The lines converging on the Mount of Venus indicate that this person is materialistic." , "You can tell a careless person by looking at the smoothness of their joints." , "That person is going to fulfill their dreams." , "They are comfortable with themselves." , "This person probably needs to be hospitalized." , "No logic." , "There is some personal pain." , "They are analytical." , "The end of the line indicates a jolt of distress." , "They seem satisfied with where their life is at the moment." , "That life is going nowhere." };
		// Set to an empty array rather than null, so reading Length is valid and returns 0.
		pAnimal = new String[0];
	}

	/// <summary>
	/// Start calls this when IP.whoAmI is 2. Like loadBrujo, it replaces all thirty-three phrase
	/// arrays with new instances and leaves PS and the reference fields alone. Its sets are mostly
	/// shorter: for example, pNothing gets six entries and pPalmRead one.
	/// </summary>
	public virtual void loadNino ()
	{
		// Two entries, indexes 0 and 1.
		pTourist = new String[]{ "I saw him. He paid another kid to tell him la bruja\'s story." , "You should show him his photo." };
		pNino = new String[]{ "What am I doing?" };
		pBrujo = new String[]{ "He\'s got the famous restaurant, you know him?" , "I like that guy." };
		pSoccer = new String[]{ "Ha ha that boy\'s a little crazy." , "Why do you have two pictures of Oscar? He\'s your friend?" , "He was a politician, a great leader." };
		pNurse = new String[]{ "She\'s a little mean." , "How do you become a nurse?" };
		pBarGirl = new String[]{ "I know that girl, she works inside. She\'s not from here." };
		pEuroTour = new String[]{ "You should talk to that crazy lady." , "Do you think you used to be a witch in your past life? Did they burn the soles of your feet?" };
		pWitchGirl = new String[]{ "That\'s Julia\'s daughter." };
		pOtherNurse = new String[]{ "That\'s that other lady who I don\'t like." };
		pBarGuy = new String[]{ "He\'s a bartender. Have you had one of his drinks? How many?" };
		pPassingThrough = new String[]{ "Some wandering guy.  Probably a ghost." };
		pWitchBoy = new String[]{ "That\'s my friend, he\'s Julia\'s grandson.  You should play cards with us later." };
		pPerson = new String[]{ "I threw rocks at that person once because I thought they were a ghost." , "You seem to be having trouble finding ghosts to photograph.  Should we stage something for you?" };
		// Six entries. Escaped single quotes inside the text produce plain apostrophes.
		pNothing = new String[]{ "Is this like where you came from?" , "That\'s the brujo \'doubling\'." , "\'Doubling\' is when your spirit leaves your body and roams around, and you can see everything." , "If you see something flying, it\'s a witch." , "That\'s the story." , "Before dying the witch gave her last message..." };
		pTree = new String[]{ "I don\'t know any stories about that tree.  All I know are the tree with seven heads." , "It looks like a person up in a tree." , "Over there we can see something that looks like the shape of a bear on one side, and from the other side you can see an elephant." };
		pPalmera = new String[]{ "I can tell you the story of the palmera for free." , "It has seven heads, but you have to cut the seventh one." , "Wait, and you might get to see them cut it.  It\'s a big ceremony." };
		pBush = new String[]{ "We\'ve got too many of those bushes in town. Yes, too, too many." };
		pHouse = new String[]{ "The witch\'s name was Julia Nazaria Hernández Pecho Viuda de Díaz, a widow with seventeen children.  All her kids disappeared up north, except for her youngest son who lives in that brick house in the back." , "There\'s a ghost there that people always expect to see when they come here, but there are always too many people around." , "That house... is a famous ghost house." , "Can you imagine big houses here like you have back home?" , "There\'s a house where if you lay down, your head goes away and never returns." };
		pChurch = new String[]{ "There\'s something really interesting near there." };
		pMeditation = new String[]{ "You should buy that house and live by yourself in the desert." };
		pDevil = new String[]{ "One day I\'m going to spend the whole night there." };
		pDog = new String[]{ "That dog... is a famous ghost dog." };
		pWall = new String[]{ "I don\'t know any stories about that wall.  Do you want to hear the story about Julia again?" , "In this place here witches met from varied places." };
		pOldHouse = new String[]{ "That\'s one of those old houses, nobody lives there anymore." , "Are you going to spend the night at the devil\'s house?  I would if I were you.  You can get a taxi to take you." };
		pRestaurant = new String[]{ "On the wall over there are murals of rituals." , "I\'ve never eaten there, have you?" , "That place costs a lot of money." , "There are tourists coming through here every day. Mostly Peruvian." , "I saw some white things flying around the restaurant last night." };
		pSign = new String[]{ "Firstly, let me welcome you to the Witches of Cachiche Park." , "That\'s where people like to get their pictures taken." };
		pJulia = new String[]{ "At that time there appeared a young boy of about fourteen or fifteen years old, named Fernando León de Rivero, who could not pronounce his words well.  The witch, having great curative powers, fixed his speech little by little." , "The boy knew that Julia would live to be 100 years old, and no more than 3 days before her 107th birthday she died of old age." , "She was a real witch who cured a boy." , "She was a good witch." , "The rock says: Ica, to the witch of Cachiche, always bewitched by your beauty and immense significance in the development of our culture." };
		pLago = new String[]{ "We\'ve got a lot of lakes around here, for a desert." };
		pCar = new String[]{ "You can take the taxi anywhere.  We take the cholotaxi because it\'s cheaper, but you should take the regular taxi, it\'s more comfortable." };
		pAlley = new String[]{ "My sister disappeared once when she was little and they found her there." };
		pDestroy = new String[]{ "Woah, I remember when that started cracking. I knew what was going to happen." , "How long have you been here?" };
		// A single entry, so index 0 is the only valid position.
		pPalmRead = new String[]{ "El brujo Don Tomas can read palms." };
		// Empty, as in every loader except loadNurse.
		pAnimal = new String[0];
	}

	/// <summary>
	/// Start calls this when IP.whoAmI is 3. It assigns the thirty-three fields in the same order
	/// as loadBrujo, though order does not matter, since each statement only sets its own field.
	/// pPerson gets five entries and pTourist four.
	/// </summary>
	public virtual void loadTourist ()
	{
		// Four entries. The second mixes an unescaped apostrophe with escaped ones, and both yield
		// the same character.
		pTourist = new String[]{ "That picture costs one drink." , "I\'ve come here with my wife for a vacation. We\'ve come here various times from Ica, just for strolling around and amusement. We hadn't been tourists yet." , "I was also in the north and never participated in anything with shamans, never did ayahuasca." , "I have come now for a matter of concern, no?" };
		pNino = new String[]{ "Ah, did he tell you the story about Julia?" };
		pBrujo = new String[]{ "I want to tell everyone they should go see him." , "El brujo read my cards and he helped me figure out what I should do." , "In Peru people know a lot about shamans." };
		pSoccer = new String[]{ "Kids playing football?" };
		pNurse = new String[]{ "Looks like a nurse.  Is that your friend?" };
		pBarGirl = new String[]{ "Ah that's that girl who works inside." };
		pEuroTour = new String[]{ "Where\'s she from?  Did she come with you?" };
		pWitchGirl = new String[]{ "Oh yes, that\'s la bruja Julia\'s daughter." };
		pOtherNurse = new String[]{ "Are you doing a yearbook for everyone in Cachiche?" };
		pBarGuy = new String[]{ "That\'s the young man who works at the bar there." };
		pPassingThrough = new String[]{ "Who\'s that?" };
		pWitchBoy = new String[]{ "That looks like Julia\'s grandson." };
		// Five entries, indexes 0 to 4.
		pPerson = new String[]{ "What do you want to know about them from me?" , "What brought you here?  Not a whole lot of people from outside of Peru come here." , "I never thought to come here to take pictures of ghosts.  You\'ll have to let me know how that goes." , "I meet a lot of other people from your country when I travel around." , "Look: this man." };
		pNothing = new String[]{ "When people come to Ica they don\'t really come to see Cachiche." , "Huh, well that could be anything, couldn\'t it.  But it must be a ghost." , "I\'ll show you some of my pictures some time.  At least it'll give you some ideas." , "Are we done yet?" , "Where\'s the picture?" , "This place is very different from where I come from.  Have you seen the rest of Peru?" };
		pTree = new String[]{ "Listen... I know a bunch of places I can recommend to you." , "What you should do is go take a picture of the 7-headed palm.  It's not too far from here." };
		// Contains a non-ASCII ellipsis and typographic apostrophe, so the file's encoding must
		// keep them.
		pPalmera = new String[]{ "You need to know about the palm tree with seven roots… er, palms, right?  If they let the 7th palm grow, there will be floods in Ica.  People really believe in this!" , "This morning we’re coming from visiting the palms." };
		pBush = new String[]{ "Wouldn\'t it be great to find someone who could tell you about that plant." };
		pHouse = new String[]{ "People don't finish their houses around here.  If it were me, not only would I get it done, I would get it rented." , "What do you think's going on in that picture?  Ha ha." , "The brujo wants to make this place like Huacachina, with dune buggy rides." , "I don\'t think there\'s much else here outside of the Julia sculpture and 7-headed palm." };
		pChurch = new String[]{ "I'm not a big believer in religion.  I could be Catholic but not believe in God.  I'm not afraid to not believe in the Catholic religion." };
		pMeditation = new String[]{ "Oh see, he\'s already getting this place ready for a new wave of tourists." , "Is that where you're staying?" };
		pDevil = new String[]{ "I plan on going there next time I come back." };
		pDog = new String[]{ "One of those dogs bit me." };
		pWall = new String[]{ "Well... I don\'t know anything about that." , "We were staying in a hotel and it occurred to us to have someone take us on a tour.  And we were interested in the topic of Cachiche." };
		pOldHouse = new String[]{ "Somebody's gotta clean that place up and get it ready for tourists." , "Next time I come back I\'m going to spend three days and visit the Devil\'s House." , "You should show that picture to Don Tomas, he can tell you all about that." };
		// The curly quotes around the drink name are ordinary characters within the string. Only
		// straight double quotes end a C# literal, so these need no escaping.
		pRestaurant = new String[]{ "OK.  Have you tried the “Witch's Orgasm” drink?" , "So anyway, about your question, I didn\'t know why exactly I came down here but I had a niggling thought that if I did I\'d be able to work some things out." , "I think it is a lot to pay for help with your problems, but I think it's worth it." , "It looks nice now.  They had a lot of work to do after the earthquake!" };
		pSign = new String[]{ "That\'s where we are!" };
		pJulia = new String[]{ "The issue of the inquisition is something that happened all over the world, right? It came to Peru through colonialism. " , "That's a fantastic sculpture." , "There we are, that\'s right over there." , "Ask el brujo about that one, he\'ll give you some great stories." };
		pLago = new String[]{ "That\'s not a very attractive lake." };
		pCar = new String[]{ "That one's not too bad.  You know if you want to go somewhere close by it's doable." , "Well you know I work all the time but I've traveled all over the country, to the north, have you been there? The food is amazing." };
		pAlley = new String[]{ "Are you a garbageman? What are you doing back there?" };
		pDestroy = new String[]{ "Those things happen." , "You don't see that much where you come from?" };
		pPalmRead = new String[]{ "Take that picture to Don Tomas, I wonder if he can read them in photos." };
		pAnimal = new String[0];
	}

	/// <summary>
	/// Start calls this when IP.whoAmI is 4. Seven of its thirty-three arrays are zero-length:
	/// pNurse, pBarGirl, pWitchGirl, pOtherNurse, pBarGuy, pPassingThrough and pAnimal. With this
	/// set loaded, any code that indexes those arrays without checking Length throws
	/// IndexOutOfRangeException.
	/// </summary>
	public virtual void loadEuroTour ()
	{
		pTourist = new String[]{ "Look at that badass." };
		pNino = new String[]{ "Just a kid. They let them go wherever they want during the day. Don\'t they go to school?" };
		pBrujo = new String[]{ "Not helpful." , "It\'s obvious he\'s making things up." };
		pSoccer = new String[]{ "He called me a gringo.  I think there\'s something wrong with him." };
		// The first of six consecutive empty arrays. These are empty, not null, so Length works
		// but index 0 does not.
		pNurse = new String[0];
		pBarGirl = new String[0];
		pEuroTour = new String[]{ "That\'s me!  Can I have a photo of you?" };
		pWitchGirl = new String[0];
		pOtherNurse = new String[0];
		pBarGuy = new String[0];
		pPassingThrough = new String[0];
		pWitchBoy = new String[]{ "He\'s just like everyone else, living off of tourism." };
		// Five entries; the mixed apostrophe styles inside them give identical text.
		pPerson = new String[]{ "People sometimes patronize me." , "I'm not treated as family exactly. They think I'm a tourist." , "They said I don\'t look Peruvian. It\'s hard to explain Regression Therapy." , "I'm looking for someone who looks like her: Alejandra, who I was before. I wish I could draw." , "I wonder who you might have been. Have you thought about it?" };
		pNothing = new String[]{ "You\'re from where? I'm from Holland." , "What are you looking for?" , "You can't photograph ghosts." , "I hope I don\'t leave empty-handed." };
		pTree = new String[]{ "That\'s where my grandfather saw it happen. The guy was hanging upside-down so that the fat could drip from the cut into a bowl. We didn\'t do that kind of magic." , "They had been going out into the countryside to learn sorcery from the indigenous people. Not my grandfather, Alejandra's grandfather. You know." };
		pPalmera = new String[]{ "I saw that under hypnosis." , "I remember when we first came upon this tree. That\'s how we knew this is where we would stay." };
		pBush = new String[]{ "Don Tomas said I should try a San Pedro ceremony to answer some of my questions." , "We had these kinds of ceremonies every week when the colony began." };
		pHouse = new String[]{ "That's where I lived as Alejandra.  I was a teacher in Lima but then I had to come here." , "Can you imagine?  A city of witches.  I've never felt so at home as I did 500 years ago.  Total freedom to be who you are." , "Have you ever thought about settling down in a place like this?" , "I don't know when I'm going to leave." , "You should find and explore some older houses." };
		pChurch = new String[]{ "I went there last Sunday because I was bored. I'm not religious." };
		pMeditation = new String[]{ "I would like to go out there, where is it? It looks like a dream." };
		pDevil = new String[]{ "That looks like something I saw during one of my therapies." };
		pDog = new String[]{ "Those dogs aren\'t very nice." , "You should take a rock with you when you walk." };
		pWall = new String[]{ "A lot of new constructions in the past 500 years. A lot of it I don\'t recognize." };
		pOldHouse = new String[]{ "That is exactly as I remember it." , "There are also some ruins outside of town." };
		pRestaurant = new String[]{ "The murals are kind of corny, kind of beautiful." };
		pSign = new String[]{ "It\'s good that people are remembering something about back then, but they don\'t remember much." , "We rode on donkeys, all the way from Lima." };
		pJulia = new String[]{ "Find a small child hanging around the monument and ask them to tell you the story of the witch Julia. They're professional storytellers." };
		pLago = new String[]{ "I actually died in that lake." , "My best friend was thrown in a hole." };
		pCar = new String[]{ "I prefer to walk." };
		pAlley = new String[]{ "You're trying to be artsy?" , "You're ignoring everything that's interesting." };
		pDestroy = new String[]{ "Scary how many earthquakes we have here." , "I was right next door to one of those houses that fell down." };
		// A single entry, the same count as every loader except loadBrujo.
		pPalmRead = new String[]{ "Take that picture to Don Tomas, I wonder if he can read palms in photos." };
		pAnimal = new String[0];
	}

	/// <summary>
	/// Start calls this when IP.whoAmI is 6, not 5; value 5 goes to loadNurse. Most of its arrays
	/// hold one or two entries, and pNothing has just one.
	/// </summary>
	public virtual void loadSoccer ()
	{
		pTourist = new String[]{ "Cool guy." };
		pNino = new String[]{ "That's that boy who works for the tourists." };
		pBrujo = new String[]{ "He\'s nice." , "I just saw him on his motorcycle." };
		pSoccer = new String[]{ "Send me a copy!" };
		pNurse = new String[]{ "I know her." };
		pBarGirl = new String[]{ "I don't know her." };
		pEuroTour = new String[]{ "That\'s your sister?" };
		pWitchGirl = new String[]{ "That\'s that old woman." };
		pOtherNurse = new String[]{ "My mom." };
		pBarGuy = new String[]{ "No, I don\'t recognize him." };
		pPassingThrough = new String[]{ "I know him." };
		pWitchBoy = new String[]{ "That\'s that big boy who plays cards with us." };
		pPerson = new String[]{ "I don\'t want to look at that." , "There was a ghost who used to stand right there.  It got scared off by all the new people coming through town." };
		// A single entry, the smallest pNothing set among the loaders.
		pNothing = new String[]{ "I don\'t see anything." };
		pTree = new String[]{ "Oh, man." , "There\'s a long scary path of trees down the road." };
		pPalmera = new String[]{ "We didn\'t chop the head once and everything was flooded!" };
		pBush = new String[]{ "Is it a tree or a bush?" };
		pHouse = new String[]{ "I haven\'t been home since yesterday." , "You should walk quickly by that house." , "Sometimes you can hear people snoring when you walk by their house." };
		pChurch = new String[]{ "That's where I do this: psspwspspssspsszzzz. Pssswwsssswwwzzzzzzz. Thank you God." };
		pMeditation = new String[]{ "Is that your house?" };
		pDevil = new String[]{ "I've never been there, I'm scared to!" };
		pDog = new String[]{ "That one bit me!" };
		pWall = new String[]{ "That's a tall wall." };
		pOldHouse = new String[]{ "That's full of garbage." , "No one knows about that house." };
		pRestaurant = new String[]{ "Oh, you know that place?" };
		pSign = new String[]{ "That's our town." };
		pJulia = new String[]{ "I saw her when she stood up in the tree, with her owl and skull." , "It looks like a person waving." , "A naked witch." };
		pLago = new String[]{ "Ah, you found the lake!" };
		pCar = new String[]{ "We have our own taxi." };
		pAlley = new String[]{ "You\'re like me." };
		pDestroy = new String[]{ "I saw that house get destroyed!" , "I hear people talking about that." };
		pPalmRead = new String[]{ "El brujo could read that palm." };
		// Empty, as in every loader except loadNurse.
		pAnimal = new String[0];
	}

	/// <summary>
	/// Start calls this when IP.whoAmI is 5. It is the only loader that gives pAnimal an entry, and
	/// it has the largest pPerson set, with seven entries.
	/// </summary>
	public virtual void loadNurse ()
	{
		pTourist = new String[]{ "Look at those sunglasses.  Ha!" };
		pNino = new String[]{ "You should record him telling you about the witch." , "Has he told you the story of the palms yet?" , "We shouldn\'t have kids who have to do that." };
		// Six entries, indexes 0 to 5, the largest pBrujo set given by any loader.
		pBrujo = new String[]{ "I hear he gives one-on-one mystical lessons." , "Have you tried the Witch\'s Orgasm drink?  I\'m going to stop by there tonight and have one, ok?" , "Are you going to be there?" , "Ah, you\'re staying at the restaurant!" , "You\'re going to introduce me to him." , "I just saw him go by." };
		pSoccer = new String[]{ "Ah, I know him!" , "Keep him entertained so he doesn\'t cause any more problems." };
		pNurse = new String[]{ "Oh, let\'s see, what\'s going on in that picture... Oh yeah, it\'s me!" , "If you keep taking pictures of me, eventually you\'re going to be looking at my bones." };
		pBarGirl = new String[]{ "It looks like she works at the restaurant." , "Are you married?" };
		pEuroTour = new String[]{ "Is that your girlfriend?" };
		pWitchGirl = new String[]{ "Oh, you know a lot of people here, don\'t you." };
		pOtherNurse = new String[]{ "Is it ok if she comes with us to the Devil\'s House?" , "Hey, come look at your picture!" };
		pBarGuy = new String[]{ "Oh, you know him?  How's he doing?" };
		pPassingThrough = new String[]{ "Be careful who you interact with here." };
		pWitchBoy = new String[]{ "I see you're meeting a lot of people." };
		// Seven entries, indexes 0 to 6.
		pPerson = new String[]{ "Uh oh!" , "That looks like fun." , "Why didn\'t you tell them to smile?" , "I thought that person died." , "Oh my God." , "I hope you\'re not just talking to everyone you see." , "People here are a lot more interesting than I realized." };
		pNothing = new String[]{ "Too much going on in that picture." , "I\'m having trouble making that out." , "This is actually a pretty busy place." , "OK I think I\'m done looking at your pictures for now." , "I\'m too sleepy to try to figure out what that\'s a picture of." };
		pTree = new String[]{ "Hahahahahaha." , "Woooowwwww." , "Some parts of town are really beautiful." , "What we oughta do is cut that tree down." };
		pPalmera = new String[]{ "That\'s right next to where I work, let\'s go there." };
		pBush = new String[]{ "Show me another picture, I don\'t like that one." , "Oh, wow!" , "You must be pretty excited to be here." , "That's kind of creepy." };
		// Seven entries. The last has no closing period, which changes only the text shown.
		pHouse = new String[]{ "That\'s a small place." , "That\'s close to my place." , "That\'s where I live, you should stop by some time." , "These are really incredible pictures." , "How long are you here for?" , "Sometime after you\'re done taking pictures we should hang out." , "I saw a naked man run by there once" };
		pChurch = new String[]{ "Meet me over there and we\'ll go take pictures of the palmera." };
		pMeditation = new String[]{ "That looks amazing, how did you get out there?" };
		pDevil = new String[]{ "You didn\'t take me there!" , "That\'s about what, a half-hour drive?" , "I think I saw the devil there, or was it you?" };
		pDog = new String[]{ "I hate dogs." };
		pWall = new String[]{ "How do you like it here?" , "Have you seen much of the rest of the country?" , "One night I saw a man laying on the ground there confused and writhing, like he was trying to escape from something." };
		pOldHouse = new String[]{ "Ah!  You should take me there!" , "We should take a picture there together!" };
		pRestaurant = new String[]{ "I know where that is." , "You should post these pictures on the Internet so that my daughter who lives abroad can see them." };
		pSign = new String[]{ "I know where that is." };
		pJulia = new String[]{ "I've seen that." };
		pLago = new String[]{ "That looks like a lagoon." , "I ended up lost there once, it was a grueling hike." };
		pCar = new String[]{ "Let\'s jump in a taxi and head down to see the devil\'s house." , "Have you been to any other part of town?  You should take a taxi, it's too far to walk." };
		pAlley = new String[]{ "I wonder what you're thinking when you take these kinds of pictures." , "That's embarrassing." , "Another one." , "Glad you're finding things that interest you." };
		pDestroy = new String[]{ "Someone was killed in that last earthquake." , "Wow, you're really documenting the changes here. You should make it into a book." };
		pPalmRead = new String[]{ "I can't read palms. You should show it to Don Tomas, I just saw him pass by." };
		// One entry, index 0. In every other loader this array has Length 0.
		pAnimal = new String[]{ "Some people eat those!" };
	}

	/// <summary>
	/// Start calls this when IP.whoAmI is 7. It assigns pPerson first and then the rest in a
	/// different order from the earlier loaders. The order has no effect, because each statement
	/// writes one field and none reads another. All thirty-three fields are still assigned.
	/// </summary>
	public virtual void loadDaughter ()
	{
		// Four entries, indexes 0 to 3.
		pPerson = new String[]{ "There\'s someone else." , "Are you taking pictures of everyone?" , "Will you take me home with you so I can take pictures of everyone there?" , "You should show your pictures to someone else." };
		pBrujo = new String[]{ "That\'s the brujo, who you\'re staying with!" };
		pNino = new String[]{ "Why did you take a picture of him?" };
		pSoccer = new String[]{ "You\'re really talking to everyone, aren\'t you." };
		pNurse = new String[]{ "Mmm." , "I do the things she can\'t." };
		pBarGirl = new String[]{ "This place draws a lot of people to work." , "Town is getting too big." };
		pEuroTour = new String[]{ "I don\'t like the things she tries to tell people." , "She needs to leave." , "You talked to her?" };
		pWitchGirl = new String[]{ "I don\'t generally like photos." };
		pOtherNurse = new String[]{ "That\'s the other nurse, I think." };
		pBarGuy = new String[]{ "He\'s very popular." , "My son\'s friend." };
		pPassingThrough = new String[]{ "Too many strange people." };
		pWitchBoy = new String[]{ "My son!" , "He\'s not fond of photos." };
		pTourist = new String[]{ "I wonder what he came for." };
		pNothing = new String[]{ "Oh, that\'s very pretty." };
		pTree = new String[]{ "You see something in there?" };
		pPalmera = new String[]{ "That\'s a really important tree." };
		pBush = new String[]{ "You think you\'re going to find something under there?" };
		pHouse = new String[]{ "You've got even unimportant houses in there." , "What do you want?" };
		pChurch = new String[]{ "The church tried to stop the statue of my mother from going up." };
		pMeditation = new String[]{ "That doesn\'t look like anywhere I know." };
		pDevil = new String[]{ "The roof caved in on my house during the earthquake." , "Luckily I was out here." };
		pDog = new String[]{ "They usually don\'t let those dogs run loose." , "They must have thought there was a threatening person running around." };
		pWall = new String[]{ "Everything's behind that wall." };
		pOldHouse = new String[]{ "Eventually there are going to be so many pictures taken of that old house there won\'t be anything left of the actual thing." };
		pRestaurant = new String[]{ "Did the brujo tell you why he put you up and fed you?" , "That restaurant is already the center of town." };
		pSign = new String[]{ "Sometimes I just point to the sign." , "It speaks for me." };
		pJulia = new String[]{ "That\'s a statue dedicated to my mother." , "Everybody knows the story about her." };
		pLago = new String[]{ "I don\'t think that\'s a lake." , "Is it?" };
		// Three entries; the escaped apostrophes yield plain ones.
		pCar = new String[]{ "You should try visiting other places." , "Have you seen everything here?" , "Go out to the devil\'s house if you haven\'t." };
		pAlley = new String[]{ "So that\'s what you\'re going to show people." };
		pDestroy = new String[]{ "Oh, you saw it before it fell down!" , "That was scary." };
		pPalmRead = new String[]{ "My eyes aren't good enough." };
		// Empty array, matching the other loaders except loadNurse.
		pAnimal = new String[0];
	}

	/// <summary>
	/// Start calls this when IP.whoAmI is 8. It uses the same field order as loadDaughter and
	/// assigns all thirty-three phrase arrays, leaving PS and the reference fields untouched.
	/// </summary>
	public virtual void loadGirl ()
	{
		pPerson = new String[]{ "How many people have you photographed?" , "I don\'t know many people here." , "Is that a person?" };
		pBrujo = new String[]{ "That\'s him!" , "My boss." , "The reason why I'm here." };
		pNino = new String[]{ "That\'s one of those boys." };
		// One entry, whose whole text is three periods. It is a non-empty string, so code treating
		// it as a normal line still displays it.
		pSoccer = new String[]{ "..." };
		pNurse = new String[]{ "My sister\'s a nurse." };
		// Four entries, the largest pBarGirl set of any loader.
		pBarGirl = new String[]{ "There I am." , "I hope that's not a picture from the future." , "I work too much." , "I should be taking your picture. I'm not from here." };
		pEuroTour = new String[]{ "You talked to her?  She\'s crazy, right?" };
		pWitchGirl = new String[]{ "She can\'t go anywhere else." };
		pOtherNurse = new String[]{ "Another nurse?" };
		pBarGuy = new String[]{ "Yeah!  He looks good!" , "Daniel, you saw your picture?" , "Where is he?" };
		// Two entries, the second of which is three periods.
		pPassingThrough = new String[]{ "Lots of people passing through." , "..." };
		pWitchBoy = new String[]{ "He\'s getting old, needs to get out of here!" , "Good guy." , "Funny guy." };
		pTourist = new String[]{ "That's the life." , "He\'s doing everything I want to do." };
		pNothing = new String[]{ "When are you traveling?" , "I want to see more later!" };
		pTree = new String[]{ "Wow, you take good pictures." };
		pPalmera = new String[]{ "I've been there!" , "That one's better." };
		pBush = new String[]{ "What are you trying to take pictures of?" };
		pHouse = new String[]{ "I know that house." , "Are you staying here?" };
		pChurch = new String[]{ "Ah, that\'s where the church is." , "I haven\'t explored much." };
		pMeditation = new String[]{ "I want to go there, how\'d you get there?" , "Daniel, look.  Oh, never mind, he's gone." };
		pDevil = new String[]{ "How do you find these places?" , "Is that here?" };
		pDog = new String[]{ "Ay! I\'m afraid of those." , "Did he bite you?" };
		pWall = new String[]{ "Hmm." , "Did you accidentally take that?" };
		pOldHouse = new String[]{ "That\'s the one around the corner." , "Did Julia\'s grandson show you there?" };
		pRestaurant = new String[]{ "This is a fun place to work." , "I'm ready to go. Now!" };
		pSign = new String[]{ "I heard about this place when I was a kid." , "Never visited until I was looking for a job." };
		pJulia = new String[]{ "That\'s Julia." , "She still has family here." };
		pLago = new String[]{ "Is that an actual lake?" , "You've found more in this town than I have." };
		pCar = new String[]{ "You should really take taxis at night." , "You\'ll get beat up and robbed if you walk everywhere." , "I live in Ica, I\'m just working here." };
		pAlley = new String[]{ "Hmm." };
		pDestroy = new String[]{ "Wow." , "I didn't sleep after that last earthquake." };
		pPalmRead = new String[]{ "I can\'t read palms." };
		// Empty, so Length is 0.
		pAnimal = new String[0];
	}

	/// <summary>
	/// Start calls this when IP.whoAmI is 9, the last value the dispatch handles; anything higher
	/// loads nothing. Like the others, it replaces all thirty-three phrase arrays with new
	/// instances in one pass.
	/// </summary>
	public virtual void loadGuy ()
	{
		// Two entries, indexes 0 and 1.
		pPerson = new String[]{ "I think I've seen them." , "That's a great likeness of somebody." };
		pBrujo = new String[]{ "Some of those stories he tells aren't true." , "He has those fat witch dolls." };
		pNino = new String[]{ "He talks so fast, could you understand his story?" };
		pSoccer = new String[]{ "You play with him?" , "A football field" };
		pNurse = new String[]{ "I had to wait so long when I got sick." , "She comes whenever she wants." };
		pBarGirl = new String[]{ "Ha, that's her!" , "Do you know her name? Lilian." };
		pEuroTour = new String[]{ "She's still around?  She used to come by here a lot." , "I'm not sure she's totally right in the head." };
		pWitchGirl = new String[]{ "She's important." , "The witch Julia's granddaughter." };
		pOtherNurse = new String[]{ "That lady's always around that other nurse." };
		pBarGuy = new String[]{ "You should take another one." , "Take a better one." };
		pPassingThrough = new String[]{ "Some guy." , "You're going to know everybody!" };
		pWitchBoy = new String[]{ "That's my friend, the witch's grandson." , "He let you take his photo?" };
		pTourist = new String[]{ "Just here to drink, ha ha." , "I don\'t mind him." };
		pNothing = new String[]{ "There\'s a lot more of that for you to take pictures of!" , "I think I see what you're doing, are you artistic?" };
		pTree = new String[]{ "We have nice trees here." };
		pPalmera = new String[]{ "How do you feel about all this stuff?" , "Like everything's just here to be consumed by tourists." , "You've seen the rest of the town?  It's real!" };
		pBush = new String[]{ "That's my favorite bush." };
		pHouse = new String[]{ "I was wondering where that house went!" , "It used to be right there, I think they switched places." };
		pChurch = new String[]{ "Ah yes, church." , "Are you religious?" , "I'm supposed to be." };
		// Three entries, indexes 0 to 2.
		pMeditation = new String[]{ "That looks like a beautiful place to be." , "I'm going to buy a house like that." , "I bet if you come back a few years later they'll be selling drinks and taking you on rides on the dunes." };
		pDevil = new String[]{ "That's a ways out there!" , "I've always wanted to go." , "You didn't have to buy tickets?" };
		pDog = new String[]{ "None of those dogs actually have teeth, don\'t worry." , "Just don't look them in the eyes." };
		pWall = new String[]{ "A flat picture of a flat wall." };
		pOldHouse = new String[]{ "Spooky, I looked in the window once at night." , "You went in there?" };
		pRestaurant = new String[]{ "This is where I spend my days, and nights." , "I cook." };
		pSign = new String[]{ "Sometimes when I leave late I forget where I am." };
		pJulia = new String[]{ "You didn\'t let her down?  She looks tired." , "I wonder if any lonely people climb that tree at night." };
		pLago = new String[]{ "Your picture makes it look like a real lake." , "There\'s also a much better lagoon called San Pedro.  You can take a taxi out there, it\'s very peaceful." };
		pCar = new String[]{ "Is that the one that dropped you off?" , "You should take one to the other end of town." };
		pAlley = new String[]{ "Oh yes, you're making me see things in a new way." , "I think whatever you were trying to get a picture of got away." };
		pDestroy = new String[]{ "I remember that place!" , "Shit, those earthquakes scare me." };
		pPalmRead = new String[]{ "El brujo could read that." };
		// The last assignment in the last loader, again an empty array rather than null.
		pAnimal = new String[0];
	}

	/// <summary>
	/// Wires up the four reference fields. Start reads IP and, on a new game, narr, so Main has to
	/// have run before Start unless both were assigned in the Inspector. Main is public and virtual
	/// and has no guards, so a failed lookup shows up as an exception here or in Start.
	/// </summary>
	public virtual void Main ()
	{
		// Searches only the GameObject this component sits on and returns null if it has no
		// interactPerson. Start would then throw at IP.whoAmI.
		IP = GetComponent<interactPerson> ();
		// GameObject.Find matches the exact name among active objects and returns null if none is
		// found. Reading transform on that null throws NullReferenceException, so the named object
		// must exist and be active when this runs.
		MSO = GameObject.Find ( "mainScriptObject" ).transform;
		// Reads the narrativeHolder from the found object. If that object has none, narr is null
		// and the new-game branch in Start throws.
		narr = MSO.GetComponent<narrativeHolder> ();
		// Goes back from the Transform to its GameObject to fetch mainScript from the same object
		// as narr.
		MS = MSO.gameObject.GetComponent<mainScript> ();
	}
}

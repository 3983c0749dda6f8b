// Taking photos, the photo album, exporting and deleting photos.
using System.IO;
using System.Linq;
using Xunit;

public class PhotoTests
{
	[Fact]
	public void APhotoOfTheBrujoIsAGhostPictureSavedAsJpeg()
	{
		Play play = Play.NewGame();
		// The brujo makes a ghost picture: the ghost sound and the good-picture screen.
		var lines = play.Run("look brujoMiguel", "press Fire1");
		Assert.Contains("sound photoGhostSound ghost", lines);
		Assert.Contains("screen: [goodPic]", lines);
		byte[] jpeg = File.ReadAllBytes(play.File("cameraTemp/photo1.jpg"));
		// Every JPEG file begins with the bytes FF D8, its start-of-image marker.
		Assert.Equal(new byte[] { 0xFF, 0xD8 }, jpeg.Take(2));
		// The expected z scale is 1.5 × 720 / 1280 = 0.84375, checked to 4 decimal places.
		Assert.Equal(1.5f * 720 / 1280, UnityEngine.GameObject.Find("photo(Clone)").transform.localScale.z, 4);
		// Escape opens the album, whose delete label counts 1 photo out of 50.
		Assert.Contains("label deleteAll: Delete All (1/50)", play.Run("press Escape", "wait 0.1"));
	}

	[Fact]
	public void APhotoOfNothingIsEmpty()
	{
		// house01 makes an empty picture: the empty sound and the bad-picture screen.
		var lines = Play.NewGame().Run("look house01", "press Fire1");
		Assert.Contains("sound photoEmptySound empty", lines);
		Assert.Contains("screen: [badPic]", lines);
	}

	[Fact]
	public void AtFiftyPhotosTheCameraRefuses()
	{
		Play play = Play.NewGame();
		// Fifty photos, each followed by a second's wait, fill the camera; the 51st press plays
		// sorrier, shows tutText[5] and saves no file.
		for (int i = 0; i < 50; i++) play.Run("press Fire1", "wait 1");
		var lines = play.Run("press Fire1");
		Assert.Contains(lines, l => l.StartsWith("sound sorrier"));
		Assert.Contains("screen: " + Play.Tutorial.tutText[5], lines);
		Assert.Equal(50, Play.MS.photoNum);
		Assert.False(File.Exists(play.File("cameraTemp/photo51.jpg")));

		// Quitting with quitYes saves; a new Play over the same folder continues with oldGame and,
		// after 7 s, still counts 50 photos.
		play.Run("press Escape", "click quit", "click quitYes");
		Play second = new Play(play.Folder);
		second.Run("click oldGame", "wait 7");
		Assert.Equal(50, Play.MS.photoNum);
	}

	[Fact]
	public void TheAlbumWrapsAround()
	{
		Play play = Play.NewGame();
		play.Run("press Fire1", "wait 1", "press Fire1", "press Escape", "wait 0.1");
		// The album opens on the latest photo, number 2.
		Assert.Equal(2, Play.MS.showPhoto);
		// Right counts up and wraps from the last photo to 1, and left from 1 wraps back to 2; the
		// deletion test's 50, 1, 2 shows the same wrap.
		play.Run("press right");
		Assert.Equal(1, Play.MS.showPhoto);
		play.Run("click arrowLeft");
		Assert.Equal(2, Play.MS.showPhoto);
		play.Run("press Escape");
		Assert.Equal(0, Play.MS.state);
	}

	[Fact]
	public void ExportCopiesTheShownPhotoToTheNextFreeNumber()
	{
		Play play = Play.NewGame();
		// Two photos, and the album opens on photo 2, so the export is photo2.jpg.
		play.Run("press Fire1", "wait 1", "press Fire1", "wait 1", "press Escape", "click expPhoto");
		Assert.Equal(new[] { "photo2.jpg" }, Directory.GetFiles(play.File("export")).Select(Path.GetFileName));
		// Exporting photo 2 again finds photo2.jpg taken and writes photo3.jpg instead.
		play.Run("click expPhoto");
		Assert.Equal(new[] { "photo2.jpg", "photo3.jpg" }, Directory.GetFiles(play.File("export")).Select(Path.GetFileName).OrderBy(f => f));
	}

	[Fact]
	public void DeletingRenumbersTheLaterPhotosAndDeleteAllEmptiesTheCamera()
	{
		Play play = Play.NewGame();
		// Photos 1 to 3 are tree01, the brujo and palmera; with house01 in view, the loop adds 47
		// more (i = 3 to 49), 50 in all.
		play.Run("look tree01", "press Fire1", "wait 1", "look brujoMiguel", "press Fire1", "wait 1", "look palmera", "press Fire1", "wait 1", "look house01");
		for (int i = 3; i < 50; i++) play.Run("press Fire1", "wait 1");
		// From photo 50, two right clicks wrap to 1 and then reach 2, the brujo's photo.
		play.Run("press Escape", "click arrowRight", "click arrowRight");
		Assert.Equal(2, Play.MS.showPhoto);
		// Kept to show that deleting moves each later texture down one place: the texture at 50
		// must be the very same object at 49 afterwards.
		UnityEngine.Texture2D last = Play.MS.photoTex[50];
		Assert.Contains("label deleteAll: Delete All (49/50)", play.Run("click deleteThis", "wait 0.1"));
		Assert.Same(last, Play.MS.photoTex[49]);
		// The files are renumbered too, so photo50.jpg no longer exists.
		Assert.False(File.Exists(play.File("cameraTemp/photo50.jpg")));
		// With his own photo deleted, the brujo still gives the palm phrase.
		Assert.Contains("label phrase: Have a kid tell you about the palm with seven heads.", play.Run("click continue", "look brujoMiguel", "press e", "wait 0.1"));

		// One more photo after closing the chat, then deleteAll first asks through deleteWarning;
		// deleteYes empties cameraTemp and removes the photo object.
		play.Run("click continue", "press Fire1", "wait 1", "press Escape", "click deleteAll");
		Assert.EndsWith(" active", play.Where("deleteWarning"));
		Assert.Contains("label deleteAll: Delete All (0/50)", play.Run("click deleteYes", "wait 0.1"));
		Assert.Empty(Directory.GetFiles(play.File("cameraTemp")));
		Assert.Equal("photo(Clone) gone", play.Where("photo(Clone)"));
	}
}

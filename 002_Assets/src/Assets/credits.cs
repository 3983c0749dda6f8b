/*
 * Builds the credits text and moves its object up by speed units per second. whichCredits chooses
 * the target. With 1, the text goes to a UILabel, and passing highest or pressing Fire1 or Escape
 * resets y to lowest and hides the parent. With 2, the text goes to a UI Text, and Fire1 or Escape
 * quits the application once y is above 100.
 */
using UnityEngine;
using System;

[System.Serializable]
public class credits : MonoBehaviour
{
	public float speed;
	public float realSpeed;
	public string d;
	public int whichCredits;
	public float highest;
	public float lowest;

	public void Start()
	{
		// If timeScale were left at 0, deltaTime would be 0 and the scroll in Update would not
		// move.
		Time.timeScale = 1f;
		Screen.showCursor = true;
		Screen.lockCursor = false;
		d = "1000 Heads Among the Trees\n\n";
		d = d + "Development (design, code, art, audio):\n";
		d = d + "Robin Hale\n\n";
		d = d + "Voices:\n";
		d = d + "Don Mateo Alvarez Ortiz\n";
		d = d + "Luis Vega Torres\n";
		d = d + "Anonymous Child\n\n";
		d = d + "Software:\n";
		d = d + "Unity3D + EasyRoads3D, NGUI, DecalSystem\n";
		d = d + "MakeHuman\n\n";
		d = d + "Playtesting Feedback:\n";
		d = d + "Nina Brooks, Owen Marsh, Clara Quinn, Tester42, Felix Stone, Ian Cole, Riverside Dev Meetup and PlayLab participants\n\n";
		d = d + "Other Audiovisual Assets:\n\n";
		d = d + "Murals on the Huarango Blanco - Tomas Reyes and Hugo Salas\n\n";
		d = d + "Code Sample - Peter J. Lindqvist\n\n";
		d = d + "Extra Sound FX - sounddogs.com\n\n";
		d = d + "Additional 3D Models by Mira Holt, polyforge, modeler2001, vex000123, trailsmith, Orbit5k, cubeworks, Zenmesh, 3Dcrafter, Pixelroot, Talvo, renkim, birchline, ddd117, meshmonger, jWarden, Kestrel4411, Fjordling, n3tcaster, Olvee, DrVertex, 4DPX\n\n";
		d = d + "Additional Textures - Mark Doyle, Evan Reed, Leo Santos and myfreetextures.com\n\n";
		d = d + "Some characters are real but stories are fictional and audio excerpts from interviews may be given alternate contexts.\n\n";
		d = d + "Love and special thanks to Clara June Quinn for support and handwriting";
		d = d + "\n\n Published by Lantern Press, Ltd.";
		// Any other whichCredits value builds the text but writes it nowhere.
		if (whichCredits == 1)
		{
			((UILabel)gameObject.GetComponent(typeof(UILabel))).text = d;
		}
		else
		{
			if (whichCredits == 2)
			{
				((UnityEngine.UI.Text)gameObject.GetComponent(typeof(UnityEngine.UI.Text))).text = d;
			}
		}
	}

	public void Update()
	{
		// The scroll is frame-rate independent: speed 20 moves 20 units per second, about 0.33 per
		// frame at 60 fps.
		realSpeed = Time.deltaTime * speed;
		var position = transform.position;
		position.y = transform.position.y + realSpeed;
		transform.position = position;
		if (whichCredits == 1)
		{
			if (transform.position.y > highest)
			{
				endCreditsIntro();
			}
		}
		// Fire1 reacts on press, while Escape reacts on release.
		if (Input.GetButtonDown("Fire1") || Input.GetKeyUp("escape"))
		{
			if (whichCredits == 2)
			{
				// Quitting is allowed only once y is above 100, so an early press during mode 2
				// does nothing.
				if (transform.position.y > 100)
				{
					Application.Quit();
					return;
				}
			}
			if (whichCredits == 1)
			{
				endCreditsIntro();
			}
		}
	}

	public void endCreditsIntro()
	{
		var position = transform.position;
		// y is reset to lowest before the parent is deactivated, so if the object is shown again
		// it scrolls from the bottom.
		position.y = lowest;
		transform.position = position;
		transform.parent.gameObject.SetActive(false);
	}

	public void Main()
	{
	}
}

/*
 * Trigger at the devil's house. On entering, the player hides the dis objects, removes the nurses
 * once, switches footsteps to devil sounds, and either flags the devil taxi or starts the ending.
 * Leaving restores world footsteps and brings back or removes the dis objects.
 */
using UnityEngine;

public class enterDevil : MonoBehaviour {
	//properties
	public Transform PC;
	public Transform[] dis;
	public int i;
	//tax
	public Transform[] tattle;
	public Transform devilTax;
	public devilTaxi DT;
	//GIT
	public Transform GIT;
	//mcsript
	public Transform mainScriptObject;
	public mainScript MS;
	//nurse01
	public Transform nurse01;
	public Transform nurse02;
	public Transform charCam;
	//footsteps
	public Transform footsteps;
	public footstepScript FSS;
	
	//methods
	public void Main()
	{
		this.PC = GameObject.Find("PLAYER").transform;
		this.devilTax = GameObject.Find("taxi @ devil").transform;
		this.DT = (devilTaxi)this.devilTax.GetComponent("devilTaxi");
		this.GIT = GameObject.Find("getInTaxi_devil").transform;
		this.mainScriptObject = GameObject.Find("mainScriptObject").transform;
		this.MS = (mainScript)this.mainScriptObject.GetComponent(typeof(mainScript));
		this.nurse01 = GameObject.Find("nurse").transform;
		this.nurse02 = GameObject.Find("nurseCoworker").transform;
		this.charCam = GameObject.Find("charCam").transform;
		this.footsteps = GameObject.Find("allFootsteps").transform;
		this.FSS = (footstepScript)this.footsteps.gameObject.GetComponent(typeof(footstepScript));
	}
	
	public void OnTriggerEnter (Collider other) {
		// Only the player counts. If the devil taxi object has been destroyed, entering sets
		// gameEnding, which starts endScript's sequence, instead of flagging the taxi.
		if(other.gameObject==this.PC.gameObject)
		{
			for(i=0; i<this.dis.Length; i++)
			{
				if(this.dis[i]!=null)
			    this.dis[i].gameObject.SetActive(false);
			}
			// A destroyed nurse01 compares equal to null, so the camera move and nurse removal
			// happen only on the first entry.
			if(this.nurse01!=null)
			{
				this.charCam.transform.parent=this.mainScriptObject;
				Destroy(this.nurse01.gameObject);
				Destroy(this.nurse02.gameObject);
			}
			//set location
			this.FSS.location=1;
			//change taxi
			if(this.devilTax!=null)
			this.DT.hasEntered=true;
			else
			this.MS.gameEnding=true;
			if(GIT!=null)
			Destroy(this.GIT.gameObject);
		}
	}
	
	public void OnTriggerExit (Collider other) {
		if(other.gameObject==this.PC.gameObject)
		{
			for(i=0; i<this.dis.Length; i++)
			{
				// On exit, dis objects whose myRoutine state is 2 are destroyed instead of shown
				// again, so each one needs a myRoutine.
				if(this.dis[i]!=null)
				if(((myRoutine)this.dis[i].GetComponent(typeof(myRoutine))).state!=2)
				this.dis[i].gameObject.SetActive(true);
				else
				Destroy(this.dis[i].gameObject);
			}
			this.FSS.location=0;			
		}
	}
}

/*
 * Shows text pop-ups through one static instance. showMsg sets the label, opens the panel and
 * fades the alpha tweens in over half a second. It then schedules them to fade back out over one
 * second. HideMsg clears the text and closes the panel at once.
 */
using UnityEngine;

public class ShowMessage : MonoBehaviour 
{
	private float showTime=4f;
	private bool bShow=false;
	private float startTime;
	public UILabel guiText;
	public GameObject msgPanel;

	public TweenAlpha[] ta;

	public static ShowMessage msg;

	// Use this for initialization
	void Awake () 
	{
		// Later instances replace this static reference, so callers reach whichever one woke last.
		msg = this;
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	public void showMsg(string msg)
	{
		Debug.Log (msg);

        guiText.text =msg;
		bShow = true;
		startTime = Time.time;
		msgPanel.SetActive(true);

		for(int i=0;i<ta.Length;i++)
		{
			ta[i].duration = 0.5f;
			ta[i].Play();
		}

		// With showTime at 4, the fade-out starts 2 seconds after the message appears.
		CancelInvoke("PlayAlphaBack");
		Invoke("PlayAlphaBack", showTime-2f);
	}

	public void HideMsg()
	{
		bShow = false;
		guiText.text = "";
		msgPanel.SetActive(false);
	}

	public void PlayAlphaBack()
	{
		for(int i=0;i<ta.Length;i++)
		{
			ta[i].duration = 1;
			ta[i].PlayReverse();
		}
	}
}

/*
 * Toggles the attached audio between playing and paused on press and swaps the target sprite to
 * match; for s_rythm the tint is greyed while playing.
 */
using UnityEngine;
using AnimationOrTween;

public class play_loop : MonoBehaviour
{
	public UISprite target;
	public string playSprite;
	public string pauseSprite;
	private bool _ispaused=true;

	private void Start()
	{
		if(playSprite=="s_rythm"){
			target.GetComponent<UISprite>().color=new Color32(255,255,255,255);
		}
	}

	private void OnPress(bool ispressed)
	{
		if (ispressed)
		{
			// Only the press-down flips the state; the release runs the branch below again with
			// the same state, so sprite and audio are reapplied.
			_ispaused=!_ispaused;
		}
		
		if(_ispaused){
			SetSprite(playSprite);
			audio.Pause();
			if(playSprite=="s_rythm"){
				target.GetComponent<UISprite>().color=new Color32(255,255,255,255);
			}

		}else{
			SetSprite(pauseSprite);	
			if(!audio.isPlaying) audio.Play();
			if(playSprite=="s_rythm"){
				target.GetComponent<UISprite>().color=new Color32(186,186,186,255);
			}
		}
	}
	

	private void Update()
	{
	}

	private void SetSprite(string sprite)
	{
		// Keeps the current sprite when the atlas lacks the requested name.
		if (target.atlas == null || target.atlas.GetSprite(sprite) == null)
		{
			return;
		}

		target.spriteName = sprite;
	}

}

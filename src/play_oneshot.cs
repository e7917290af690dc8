/*
 * Restarts the attached audio from the beginning on each click.
 */
using UnityEngine;
using AnimationOrTween;

public class play_oneshot : MonoBehaviour
{
	
	private void Start()
	{
		
	}
	private void OnClick(){
		audio.Stop();
		audio.Play();
	}

	private void Update()
	{
	}

}

/*
 * Spins the first child around this object in step with an audio source. When released, it turns a
 * fixed step each physics tick, using a zero axis once the audio stops. When pressed, drags turn
 * it by the pointer's angle change, and the drag speed sets the pitch.
 */
using UnityEngine;

public class rotate : MonoBehaviour
{
	public GameObject _audio;
	private bool isdrag = true;
	private bool ispress;
	private float alpha;
	private float beta;
	private float _delta;
	/// <summary>
	/// 180/π, converting radians to degrees.
	/// </summary>
	private float todegree = 57.295776f;
	private float angle;
	private Vector2 mouseposition;
	private Vector2 centerpos;
	private float _time;
	private float drag_time;
	private Vector3 rot;

	private float time_degree;
	private float rot_angle=0.5f;

	private float start_time;
	private float end_time;

	private double _pitch_bak;
	private double lamda;
	private double lamda_n;

	private void Start()
	{
		centerpos=transform.localPosition;
		time_degree=Time.fixedDeltaTime;
		// Idle speed in degrees per second; with a 0.02 s step it is 0.5/0.02 = 25.
		lamda=rot_angle/time_degree;

	}

	private void FixedUpdate()
	{
		if(ispress){
		
		transform.GetChild(0).RotateAround(transform.position, rot, _delta*todegree);	
		_delta=0;
		_audio.GetComponent<AudioSource>().pitch=0;
		_time+=Time.fixedDeltaTime;
	}else{
		transform.GetChild(0).RotateAround(transform.position, rot, rot_angle);	
	}

		if(_audio.GetComponent<AudioSource>().isPlaying && !ispress){
			rot = new Vector3(0f,0f,-1f);
		}
		else if(!_audio.GetComponent<AudioSource>().isPlaying && !ispress){
			rot = new Vector3(0f, 0f, 0f);
		}
	}

	private void Update()
	{
		
	}

	private void OnDrag(Vector2 delta)
	{	 
		mouseposition = GameObject.Find("Camera").GetComponent<Camera>().ScreenToWorldPoint(Input.mousePosition)*360;
		// Atan of the slope lies in (-π/2, π/2), so the angle repeats every half turn around
		// centerpos.
		beta = Mathf.Atan((mouseposition.y-centerpos.y)/(mouseposition.x-centerpos.x));

		if(alpha<beta && alpha<0 && beta>0) alpha*=-1;		 
		if(alpha>beta && alpha>0 && beta<0) alpha*=-1;

		_delta = beta-alpha;
		alpha=beta;

		drag_time=_time;
		_time=0;
		if(drag_time != 0){
			// Angular speed since the previous drag, measured by ticks FixedUpdate added to _time
			// while pressed.
			lamda_n = _delta/drag_time;
		}
		else{
			lamda_n=0;
		}
		double k;
		// Pitch is drag speed over idle speed times -25; e.g. _delta -0.01 over 0.02 s gives -0.5,
		// and with lamda 25 the pitch is 0.5.
		k=lamda_n/lamda;
		k*=-25;
		_audio.GetComponent<AudioSource>().pitch=(float)k;
	}

	private void OnPress(bool isDown){
		ispress = isDown;
		if(isDown){
			_audio.GetComponent<AudioSource>().loop=true;
			_pitch_bak=1;
			_audio.GetComponent<AudioSource>().pitch=0;
			rot = new Vector3(0f, 0f, 1f);
			mouseposition = GameObject.Find("Camera").GetComponent<Camera>().ScreenToWorldPoint(Input.mousePosition)*360;
			alpha = Mathf.Atan((mouseposition.y-centerpos.y)/(mouseposition.x-centerpos.x));
		}else{
			rot = new Vector3(0f, 0f, -1f);
			_audio.GetComponent<AudioSource>().pitch=1;
			_time=0;
		}
	}

}

using UnityEngine.UI;
using UnityEngine;

public class Timer : MonoBehaviour
{
	public Text timeText;
	private float time;
	public GameObject Player;
	public GameObject End;
	private bool finished;
	private float countdown = 3f;
	private bool on;
	public Text countdownText;
	public float best = 100f;
	public GameObject Spawner;

	private void Start()
	{
		Player.GetComponent<PlayerMovement>().enabled = false;
	}

	// Update is called once per frame
	void Update()
	{
		if(finished == false)
		{
			if(on == false)
			{
				countdown -= Time.deltaTime;
				// Mathf.Round shows 3, 2, 1. GO appears once countdown drops to 0.5, about 2.5
				// seconds in.
				if(Mathf.Round(countdown) <= 0)
				{
					on = true;
					Player.GetComponent<PlayerMovement>().enabled = true;
					countdownText.text = "GO!";
				}
				else
				{
					countdownText.text = string.Format("{0}", Mathf.Round(countdown));
				}
			}
			else
			{
				//The GO! text is hidden after one second of running.
				if(time > 1f) 
				{
					countdownText.enabled = false;
				}
				time += Time.deltaTime;

				// We round it to two decimals, example 38.123 = 38.12s etc.
				timeText.text = string.Format("Time: {0}", Mathf.Round(time * 100)/100);

				// The finish is any point past End on the z axis, so the course must run along +z.
				if(Player.transform.position.z > End.transform.position.z)
				{
					finished = true;
					Player.GetComponent<PlayerMovement>().enabled = false;
				} 
					
				}
			}

		else
		{
			// best starts at 100, so only runs under 100 seconds set a record.
			if(time < best) //It automaticaly checks if the player makes better records than his current one (its set to 100 by default)
			{
				best = time;
			}
			timeText.text = string.Format("Best time: {0}", Mathf.Round(best * 100)/100);
			countdownText.enabled = true;
			countdownText.fontSize = 30;
			countdownText.text = "Press R to restart";

			if(Input.GetKeyDown("r"))
			{
				Reset();
			}
		}
	}	

	private void Reset()
	{
		time = 0f;
		finished = false;
		on = false;
		countdown = 3f;
		countdownText.fontSize = 70;
		// Movement stays off until the new countdown enables it again.
		Player.transform.position = Spawner.transform.position;
	}
}

using UnityEngine;

public class GlobalCycle : MonoBehaviour 
{
	public GameObject movingWall; //Takes in the wall object in the editor.
	public GameObject movingWall2;
	public int MaxMove = 10;
	private float currentmove;
	private bool growing = true;

	// Update is called once per frame
	void Update () 
	{
		

		if(growing) //GameObject gets bigger
		{
			// Both walls move 2 units per second in opposite directions, so they close in or
			// spread apart together. currentmove gets the same step, so it always matches how far
			// each wall is from its start.
			movingWall.transform.position = new Vector3(movingWall.transform.position.x + 1*Time.deltaTime*2, movingWall.transform.position.y, movingWall.transform.position.z); //movingWall position changes here with time.
			movingWall2.transform.position = new Vector3(movingWall2.transform.position.x - 1*Time.deltaTime*2, movingWall2.transform.position.y, movingWall2.transform.position.z);
			currentmove += 1*Time.deltaTime*2; //I added this so we know how much our walls has moved, it basically adds step by step
			// The flip can overshoot by one frame's step, but the other phase takes back exactly
			// that much, so the error doesn't build up.
			if(currentmove >= MaxMove) //Here we check if we reached the max move value, if we do, then we stop growing. simple boolean flip.
			{
				growing = false; //opposite bool
			}
		}
		else //GameObject gets smaller
		{
			movingWall2.transform.position = new Vector3(movingWall2.transform.position.x + 1*Time.deltaTime*2, movingWall2.transform.position.y, movingWall2.transform.position.z);
			movingWall.transform.position = new Vector3(movingWall.transform.position.x - 1*Time.deltaTime*2, movingWall.transform.position.y, movingWall.transform.position.z);
			currentmove -= 1*Time.deltaTime*2;
			if(currentmove <= 0) //we reached 0, bool flip.
			{
				growing = true;
			}
		}
	}
}

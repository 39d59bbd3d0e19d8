/*
 * Each frame, eases this object toward a point on x and y with SmoothDamp and takes z from the
 * main camera. When the game manager reports group following and the map generator has a selected
 * group, it follows that group instead of target.
 */
using UnityEngine;

public class SmoothFollow2D : MonoBehaviour
{
	public Transform target;
	public float smoothTime = 0.3f;
	
	private Transform thisTransform;
	/// <summary>
	/// Per-axis velocity that SmoothDamp carries between frames; smoothTime is roughly how long it
	/// takes to reach the goal.
	/// </summary>
	private Vector2 velocity;

	private GameManager gameManager;
	private MapGenerator mapGenerator;

	public void Awake()
	{
		mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
		gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
	}

	void Start () 
	{
		thisTransform = transform;
	}
	
	void Update () 
	{
		if(!gameManager.IsCameraFollowGroup())
		{
			thisTransform.position = new Vector3 (Mathf.SmoothDamp (thisTransform.position.x, target.position.x, ref velocity.x, smoothTime), Mathf.SmoothDamp (thisTransform.position.y,target.position.y, ref velocity.y, smoothTime), Camera.main.transform.position.z) ;
		}
		else
		{
			if(mapGenerator.HasSelectedAPlayerGroup())
			{
				thisTransform.position = new Vector3 (Mathf.SmoothDamp (thisTransform.position.x, mapGenerator.selectedCharacterGroup.transform.position.x, ref velocity.x, smoothTime), Mathf.SmoothDamp (thisTransform.position.y, mapGenerator.selectedCharacterGroup.transform.position.y, ref velocity.y, smoothTime), Camera.main.transform.position.z) ;
				// Moves target onto the followed group, so when group following is turned off the
				// easing continues from there and does not swing back to an old target.
				target.position = mapGenerator.selectedCharacterGroup.transform.position;
			}
			else
			{
				thisTransform.position = new Vector3 (Mathf.SmoothDamp (thisTransform.position.x, target.position.x, ref velocity.x, smoothTime), Mathf.SmoothDamp (thisTransform.position.y,target.position.y, ref velocity.y, smoothTime), Camera.main.transform.position.z) ;
			}
		}
	}
}

/*
 * Moves an object along a list of waypoint transforms at a fixed speed, switching to the next
 * waypoint once within waypointRadius of it; a coroutine holds off that switching for five
 * seconds, and editor gizmos draw the path.
 */
using UnityEngine;
using System.Collections;


public class wpobstacle : MonoBehaviour {
	
	public Transform[] waypoints;
	public float waypointRadius = 1;
	public float speed = 2.0f;
	public bool loop;
	
	private Vector3 currentHeading;
	private Vector3 targetHeading;
	private int targetwaypoint;
	private Transform _transform;
	private bool isstart;
	
	
	void Start(){
		StartCoroutine(wait());
		_transform = transform;
		targetwaypoint = 0;
		isstart = false;
	}
	
	void Update(){
		
		// Before isstart is set, the object still moves toward waypoint 0 but never advances past
		// it.
		if(isstart==true && Vector3.Distance(_transform.position, waypoints[targetwaypoint].position) <= waypointRadius)
        {
            targetwaypoint++;
			
            // After the last waypoint the index wraps to 0; without loop the component disables
            // itself, so Update stops and the object halts from the next frame on.
            if (targetwaypoint >= waypoints.Length)
            {
                targetwaypoint = 0;
				
                if (!loop)
                {
					
                    this.enabled = false;
                }
            }
        }
		
		
        // The step is speed times frame time: at speed 2 and a 0.02 s frame the object moves 0.04
        // units, never overshooting the target.
        _transform.position = Vector3.MoveTowards(_transform.position, waypoints[targetwaypoint].position, Time.deltaTime * speed);
		
		if(_transform.position == waypoints[waypoints.Length - 1].position)
			print("destination");
	}
	
	public void OnDrawGizmos()
    {
        if (waypoints == null) return;

        // Lines join each waypoint to the one before it, so the drawn path is open, with no
        // segment back to the first waypoint.
        for (int i = 0; i < waypoints.Length; i++)
        {
            // Render a red circle at every waypoint so they are easy to visualise in the editor.
            Gizmos.color = new Color(0.9f, 0.0f, 0.0f, 0.3f);
            Gizmos.DrawSphere(waypoints[i].position, waypointRadius);

            // Line between the current waypoint and target waypoints
            Gizmos.color = Color.red;
            Vector3 currentPosition = waypoints[i].position;
            if (i > 0)
            {
                Vector3 previousPosition = waypoints[i - 1].position;
                Gizmos.DrawLine(previousPosition, currentPosition);
            }
        }
    }
	
	IEnumerator wait(){
		yield return new WaitForSeconds(5);
		isstart = true;
	}
	
	
}

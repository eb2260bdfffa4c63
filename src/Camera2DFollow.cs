/*
 * Follows a target with a smoothed camera that leads in the direction of horizontal movement. Each
 * frame it adds a look-ahead vector to the target position, keeps the starting depth offset,
 * smooth-damps toward that point and clamps the result. While the target is missing, it searches
 * for a Player-tagged object at most every half second.
 */
using UnityEngine;

public class Camera2DFollow : MonoBehaviour {
	public Transform target;
	public float damping = 1;
	public float lookAheadFactor = 3;
	public float lookAheadReturnSpeed = 0.5f;
	public float lookAheadMoveThreshold = 0.1f;
    public float yPosRestriction = -1f;
    public float xPosRestrictionB = 5f;
    public float xPosRestrictionA = 5f;

    private float offsetZ;
	private Vector3 lastTargetPosition;
	private Vector3 currentVelocity;
	private Vector3 lookAheadPos;
    private float nextTimeToSearch = 0;

    // Use this for initialization
    void Start () {
        
        // Reads target straight away, so one must be assigned before the scene starts; the null
        // handling in Update only covers a target lost later.
        lastTargetPosition = target.position;
        offsetZ = (transform.position - target.position).z;
        transform.parent = null;
    }

    // Update is called once per frame
    void Update () {
        if (target == null)
        {
            FindPlayer(); 
            return;
        }
            
		// only update lookahead pos if accelerating or changed direction
		float xMoveDelta = (target.position - lastTargetPosition).x;

		bool updateLookAheadTarget = Mathf.Abs(xMoveDelta) > lookAheadMoveThreshold;
		
		if (updateLookAheadTarget) {
			// A frame move over the threshold snaps the lead to full size; for example, factor 3
			// moving left gives (-3,0,0). Otherwise the lead eases back to zero at
			// lookAheadReturnSpeed per second.
			lookAheadPos = lookAheadFactor * Vector3.right * Mathf.Sign(xMoveDelta);
		} else {
			lookAheadPos = Vector3.MoveTowards(lookAheadPos, Vector3.zero, Time.deltaTime * lookAheadReturnSpeed);	
		}

		Vector3 aheadTargetPos = target.position + lookAheadPos + Vector3.forward * offsetZ;
		Vector3 newPos = Vector3.SmoothDamp(transform.position, aheadTargetPos, ref currentVelocity, damping);
        // With the default bounds B = 5 and A = 5, x is always clamped to exactly 5; y may rise
        // freely but never drops below yPosRestriction.
        newPos = new Vector3(Mathf.Clamp(newPos.x, xPosRestrictionB , xPosRestrictionA), Mathf.Clamp(newPos.y, yPosRestriction, Mathf.Infinity), newPos.z);//limits camera past map
        transform.position = newPos;

		lastTargetPosition = target.position;
	}
    void FindPlayer()
    {
        if (nextTimeToSearch <= Time.time)
        { 
            GameObject Player = GameObject.FindGameObjectWithTag("Player");
            if (Player != null)
            {
                target = Player.transform;
            }
            nextTimeToSearch = Time.time + 0.5f;


        }

    }
  
    
}

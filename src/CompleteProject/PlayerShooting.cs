/*
 * Fires hitscan shots along the object's forward axis while Fire1 is held, with a timer that
 * resets on each shot. A hit on the Shootable layer within range passes damagePerShot to the
 * collider's Enemy component, if it has one.
 */
using UnityEngine;

namespace CompleteProject
{
	public class PlayerShooting : MonoBehaviour
	{
		private float timer;
		private Ray shootRay;
		private RaycastHit shootHit;
		private int shootableMask;
		public int damagePerShot = 20;
		public float timeBetweenBullets = 0.15f;
		public float range = 100f;

		private float effectsDisplayTime = 0.2f;                  
		
		
		void Awake ()
		{
			// Create a layer mask for the Shootable layer.
			shootableMask = LayerMask.GetMask ("Shootable");
		}
		void Update ()
		{
			timer += Time.deltaTime;
			// A shot needs the timer to reach timeBetweenBullets, and none fires while the game is
			// paused at time scale zero.
			if(Input.GetButton ("Fire1") && timer >= timeBetweenBullets  && Time.timeScale != 0)
			{
				Shoot ();
			}
			
			if(timer >= timeBetweenBullets * effectsDisplayTime)
			{
				DisableEffects ();
			}
		}
		
		
		public void DisableEffects ()
		{
			
		}
		
		
		void Shoot ()
		{
			
			timer = 0f;
			shootRay.origin = transform.position;
			shootRay.direction = transform.forward;

			Debug.DrawRay (transform.position,transform.forward);
			
			if(Physics.Raycast (shootRay, out shootHit, range, shootableMask))
			{
				//we Hit!!
				Debug.Log ("we Can Shoot Bro");
				Enemy enemyHealth = shootHit.collider.GetComponent <Enemy> ();
				if (enemyHealth != null)
				{
					enemyHealth.DamageEnemy (damagePerShot);
				}
				
				
			}
			else
			{
				//shot missed.  Oh dear

			}
			
		}
	}
}

using UnityEngine;
/// <summary>
/// Splash damage: on first trigger contact, every Enemy found inside m_ExplosionRadius takes damage
/// that fades linearly to zero at the edge.
/// </summary>
public class ShellExplosion : MonoBehaviour {
    public LayerMask m_TankMask;
      public ParticleSystem m_ExplosionParticles;    
      public AudioSource m_ExplosionAudio;
      public float m_MaxDamage = 100f;
      public float m_ExplosionForce = 1000f;
      public float m_MaxLifeTime = 2f;
      public float m_ExplosionRadius = 5f;
      bool exploded;

      void Start ()
      {
          // Removes the shell after m_MaxLifeTime seconds even when it hits nothing.
          Destroy (gameObject, m_MaxLifeTime);
      }
    void OnTriggerEnter(Collider other)
      {
          // Explodes on the first contact only, also when several start in the same step.
          if (exploded) return;
          exploded = true;
          // The sphere finds colliders on every layer; m_TankMask plays no part in this search.
          Collider[] colliders = Physics.OverlapSphere (transform.position, m_ExplosionRadius);
                   for (int i = 0; i < colliders.Length; i++) {
                         Rigidbody Enemy_Rigidbody= colliders [i].GetComponent<Rigidbody> ();
                          Debug.Log("we did a damage");
            
              // If they don't have a rigidbody, go on to the next collider.
              if (!Enemy_Rigidbody){                  continue;
              }
              // Find the Enemy script associated with the rigidbody.
              Enemy Enemy_Health = Enemy_Rigidbody.GetComponent<Enemy> ();
              // If there is no Enemy script attached to the gameobject, go on to the next collider.
              if (!Enemy_Health)
                  continue;
              // Calculate the amount of damage the target should take based on it's distance from the shell.
              float damage = CalculateDamage (Enemy_Rigidbody.position);
                  Enemy_Health.DamageEnemy (damage);
                         // A particle effect spawns once per damaged enemy, so three enemies in
                         // range give three overlapping effects.
                         Instantiate(m_ExplosionParticles,transform.position,transform.rotation);
          }
      }
      
      float CalculateDamage (Vector3 targetPosition) {
          Debug.Log (" we are in this function");
          
          Vector3 explosionToTarget = targetPosition - transform.position;
          float explosionDistance = explosionToTarget.magnitude;
          // With radius 5, a target 2 units away gives (5-2)/5 = 0.6, so 60 of the 100 maximum
          // damage.
          float relativeDistance = (m_ExplosionRadius - explosionDistance) / m_ExplosionRadius;
          float damage = relativeDistance * m_MaxDamage;
          
          // A rigidbody whose position lies past the radius while its collider still overlaps
          // gives a negative value; this clamps it to 0.
          damage = Mathf.Max (0f, damage);
        
          return damage;
      }
  }

using UnityEngine;

public class Destroyexplosion : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Destroy(gameObject, 2);//just removes the preafab 
    }
}

/*
 * Registers each bottle with GameManager on Start; when it collides with an object tagged Ground
 * it leaves the list, is destroyed and is replaced by the breakingBottle prefab at its position.
 */
using UnityEngine;

public class BottleController : MonoBehaviour {

    public GameObject breakingBottle;
    

    // Use this for initialization
    void Start()
    {
        GameManager.Instance.AddBottleToList(this.gameObject);

    }

    // Update is called once per frame
    void Update () {
		
	}

    private void OnCollisionEnter2D(Collision2D ground)
    {
        if(ground.gameObject.tag == "Ground")
        {
            GameManager.Instance.ReMoveListBottle(this.gameObject);
            Destroy(this.gameObject);
            Instantiate(breakingBottle, transform.position, Quaternion.identity);
        }
    }

}

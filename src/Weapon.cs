using UnityEngine;

public class Weapon : MonoBehaviour
{
    public GameManager gameManager;
    public GameObject bullet;
    public Transform bulletSpawn;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Shooting is blocked while paused because Update still runs.
        if (gameManager.isGamePaused == false)
        {

            if (Input.GetMouseButtonDown(0))
            {
                GameObject temp_Bullet = Instantiate(bullet, bulletSpawn.position, bulletSpawn.rotation);
                // The bullet prefab needs a Rigidbody or this call will fail.
                Rigidbody temp_RB = temp_Bullet.GetComponent<Rigidbody>();

                // A single force of 200 along the spawn point's forward direction; the bullet's
                // speed depends on its mass.
                temp_RB.AddForce(bulletSpawn.forward * 200);
            }
        }
    }
}

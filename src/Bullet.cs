/*
 * On any collision the bullet destroys itself, first dealing 25 damage to objects tagged Enemy.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Enemy")
        {
            collision.gameObject.GetComponent<Enemy>().TakeDamage(25);
        }
        Destroy(gameObject);
    }
}

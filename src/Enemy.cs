/*
 * Enemy base behaviour: each frame the NavMesh agent chases the object named Player, touching a
 * Player-tagged object hurts its Health by the subclass's damage, and at zero hit points the enemy
 * leaves the GameManager's list and is destroyed.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

public abstract class Enemy : MonoBehaviour
{

    public int _health;

    public abstract int Health { get; set; }

    NavMeshAgent enemyAgent;

    GameObject player;

    public abstract int speed { get; }
    public abstract int damage { get; }

    GameManager gameManager;

    // Start is called before the first frame update
    void Start()
    {
        enemyAgent = GetComponent<NavMeshAgent>();
        // Must follow the GetComponent call, since SetSpeed writes to enemyAgent.
        SetSpeed();
        player = GameObject.Find("Player");

        gameManager = GameObject.FindWithTag("GameController").GetComponent<GameManager>();

        // Copies the subclass's starting value into _health, the running total that TakeDamage
        // lowers.
        _health = Health;
    }

    // Update is called once per frame
    void Update()
    {
        Move();
        // Zero counts as dead, so one 25-damage bullet on a 25-health enemy leaves 0 and destroys
        // it.
        if (_health <= 0)
        {
            gameManager.enemies.Remove(gameObject);
            Destroy(gameObject);
        }
    }

    private void OnCollisionEnter(Collision other)
    {

        Debug.Log(other.gameObject.tag);
        if (other.gameObject.tag == "Player")
        {
            Attack(other.gameObject);
        }
    }

    public virtual void Attack(GameObject target)
    {
        target.gameObject.GetComponent<Health>().TakeDamage(damage);
    }

    public virtual void Move()
    {
        enemyAgent.SetDestination(player.transform.position);
    }

    public void SetSpeed()
    {
        enemyAgent.speed = speed;
    }

    public void TakeDamage(int damageAmount)
    {
        _health -= damageAmount;
    }
}

/*
 * Enemy starting at 100 health, speed 50, dealing 50 damage per hit.
 */
using UnityEngine;

public class LargeEnemy : Enemy
{
    public override int Health { get => 100; set => _health = value; }
    public override int damage => 50;

    public override int speed => 50;
}

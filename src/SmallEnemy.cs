/*
 * Enemy starting at 25 health, speed 150, dealing 10 damage per hit.
 */
using UnityEngine;

public class SmallEnemy : Enemy
{
    public override int Health { get => 25; set => _health = value; }
    public override int damage => 10;

    public override int speed => 150;
}

/*
 * Subtracts damage from Hitpoints and dies at zero or below. isDead stops later hits, arriving
 * before destruction, from spawning DeathEffect again.
 */
using UnityEngine;

public class Health : MonoBehaviour 
{
	public int Hitpoints = 100;
	public GameObject DeathEffect;
	private bool isDead = false;
	
	public void TakeDamage(int damage)
	{
		Hitpoints -= damage;

		if(Hitpoints <= 0)
		{
			if(!isDead) Die();
		}
	}
	
	private void Die()
	{
		isDead = true;
		
		if(DeathEffect)
		{
			Instantiate(DeathEffect, transform.position, transform.rotation);	
		}
		
		Destroy(this.gameObject);
	}
}

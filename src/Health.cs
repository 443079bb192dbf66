using UnityEngine;
using UnityEngine.UI;

public class Health : MonoBehaviour
{
    // Values
    public int playerHealth = 100;
    
    // Reference
    public GameManager gameManager;

    // UI
    public Text healthValueText;

    // Update is called once per frame
    void Update()
    {
        // Refreshes every frame; negative health is shown as is.
        healthValueText.text = playerHealth.ToString();
    }

    public void TakeDamage(int damageAmount)
    {
        // Health is not clamped, so it can drop below zero.
        playerHealth -= damageAmount;
    }
}

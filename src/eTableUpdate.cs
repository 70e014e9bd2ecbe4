using UnityEngine;


public class eTableUpdate : MonoBehaviour {
    
    public GameObject dozer;

    /// <summary>
    /// Nothing ticks until the simulation is initialized.
    /// </summary>
    void FixedUpdate () {

        // Don't do anything unless we know the simulation is good to go.
		if (!gSimulation.initComplete)
		    return;
        
        // Fireworks
        cFireworks.TickFireWorks();
        
        // Cannons
        cTableCannon.Update();

        cBanker.TickLimiter ();
    }
} 

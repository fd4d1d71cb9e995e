using UnityEngine;

/// <summary>
/// Start and Update are empty, so the referee never moves.
/// </summary>
public class refereeMovement : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

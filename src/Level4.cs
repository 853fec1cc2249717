/*
 * A component with no behaviour; Start, Update and Main are empty.
 */
using UnityEngine;

public class Level4 : MonoBehaviour
{
	
    void Start()
    {
		
    }
	
    void Update()
    {
		
    }
	
    void Main() {}
}

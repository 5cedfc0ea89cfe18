/*
 * Each frame, places the camera at this object's position plus a small rightward offset scaled by
 * frame time and speed.
 */
using UnityEngine;

public class MoveCamra : MonoBehaviour
{
    public Transform positionCamera;
    public float speedMoveCam;

    // Update is called once per frame
    void Update()
    {
        MoveCamRight();
    }
    void MoveCamRight()
    {
       positionCamera.position = gameObject.transform.position + Vector3.right * Time.deltaTime * speedMoveCam;
    }
    
}

/*
 * Keeps the object facing a camera every frame while spinning it about the facing axis by an angle
 * that grows over time. When no camera is assigned, Start uses one whose name equals "MainCamera".
 */
using UnityEngine;

public class BBFull : MonoBehaviour
{
    public Camera _Camera;

    public float _Rot;

    public float _RotSpeed;

    private bool animPlayed;

    // Use this for initialization
    void Start()
    {
        if (null == _Camera)
        {
            Camera[] cArray = FindObjectsOfType(typeof(Camera)) as Camera[];

            foreach (Camera cNow in cArray)
            {
                if (cNow.name.Equals("MainCamera"))
                {
                    _Camera = cNow;
                }
            }
        }

        if (_Camera != null)
        {
            // Start offsets the initial facing about Y, while Update rolls about Z. Both rebuild
            // the facing from LookAt first, so the rotations never accumulate.
            Quaternion qRot = Quaternion.Euler(0, _Rot, 0);
            transform.LookAt(_Camera.transform.position);
            transform.rotation *= qRot;

        }

    }

    // Update is called once per frame
    void Update()
    {
        if (null != _Camera)
        {
            // _Rot grows by _RotSpeed degrees per second, so a speed of 90 makes a quarter turn
            // each second.
            _Rot += Time.deltaTime * _RotSpeed;
            

            Quaternion qRot = Quaternion.Euler(0, 0, _Rot);
            transform.LookAt(_Camera.transform.position);
            transform.rotation *= qRot;
        }

    }
}

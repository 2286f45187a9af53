/*
 * Distance between two points on the ground plane, so (0,5,0) to (3,0,4) gives 5.
 */
using UnityEngine;

public class ToolsR 
{
    public static float Distance2Pos(Vector3 pos1,Vector3 pos2)
    {
        pos1.y = pos2.y = 0;
        return Vector3.Distance(pos1, pos2);
    }
}

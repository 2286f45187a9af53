/*
 * Enumerates four hostage poses or movement states: Stand, Up, Down and Walk.
 */
using UnityEngine;

public enum HostageRoleState
{
    Stand,
    Up,
    Down,
    Walk,
}

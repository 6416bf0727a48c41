/*
 * Two control modes, numbered from one, so zero matches neither.
 */
using UnityEngine;


public enum ControlMode
{
    simple = 1,
    touch = 2,
}

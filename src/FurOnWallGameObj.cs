/*
 * Declares an empty subclass of FurnitureGameObj that adds no members of its own.
 */
using UnityEngine;

public class FurOnWallGameObj : FurnitureGameObj
{
}

/*
 * Wall decoration item that adds nothing to FurnitureItemOnUI.
 */
using UnityEngine;

public class WallDeco : FurnitureItemOnUI
{

}

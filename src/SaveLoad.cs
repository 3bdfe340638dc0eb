/*
 * Declares an empty Window subclass, so all behaviour comes from Window.
 */
using UnityEngine;

public class SaveLoad : Window {

}

/*
 * Three-member enum with the values Fixed, Floating and Dynamic.
 */
using UnityEngine;

public enum JoystickType { Fixed, Floating, Dynamic }

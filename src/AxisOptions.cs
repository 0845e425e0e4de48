/*
 * Three-member enum whose values name axes: Both, Horizontal, Vertical.
 */
using UnityEngine;

public enum AxisOptions { Both, Horizontal, Vertical }

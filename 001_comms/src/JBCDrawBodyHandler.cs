/*
 * Callback for drawing a body of a given width and height; scale defaults to 1.
 */
using UnityEngine;


public delegate void JBCDrawBodyHandler(float width, float height, float scale = 1);

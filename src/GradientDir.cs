/*
 * Lists four serializable directions a gradient can run in.
 */
using System;

[Serializable]
public enum GradientDir
{
	Vertical,
	Horizontal,
	DiagonalLeftToRight,
	DiagonalRightToLeft
}

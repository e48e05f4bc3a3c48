/*
 * Serializable choice between global and local gradient modes.
 */
using System;

[Serializable]
public enum GradientMode
{
	Global,
	Local
}

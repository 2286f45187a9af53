/*
 * Enumerates material property kinds: Color, Vector, Float, Range and TexEnv.
 */
using System;
using UnityEngine;

namespace MaterialMotion
{
	public enum MotionPropertyType
	{
		Color,
		Vector,
		Float,
		Range,
		TexEnv
	}
}

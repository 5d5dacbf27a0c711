/*
 * Six named blend modes, declared as a plain enum with no behaviour attached.
 */
using UnityEngine;

public enum BlendMode { 	Copy,
							Multiply,
							MultiplyDouble,
							Add,
							AddSmoooth,
							Blend
						}

/*
 * Declares an attribute that takes a type argument and keeps nothing from it, so applying it only
 * marks the target.
 */
using System;

public sealed class MonoPInvokeCallbackAttribute : Attribute {

	public MonoPInvokeCallbackAttribute(Type type) {
	}
}

/*
 * Static strings shared between scenes select the level and face branches.
 */
using UnityEngine;

public class GeneralClass {
	public	static string face="bleach";
	public static string choosing;
	public static string levels;

}

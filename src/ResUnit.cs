/*
 * Plain holder pairing a loaded asset with its type, path and version.
 */
using UnityEngine;

public class ResUnit {

	public  Object asset;
	public  string type = "";
	public  string clearPath = "";
	public  int    version = -1;
}

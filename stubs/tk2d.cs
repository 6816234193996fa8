// Stand-in for the 2D toolkit's text mesh and sprite; the renderer that draws them is not rebuilt.
using UnityEngine;

public class tk2dTextMesh : UnityEngine.Component
{
	public string text = "";
	
	// the renderer would rebuild the mesh from text here
	public void Commit (  )  {
	}
}

public class tk2dSprite : UnityEngine.Component
{
	public string spriteName;
	
	public void SetSprite ( string nom  )  { spriteName = nom; }
}

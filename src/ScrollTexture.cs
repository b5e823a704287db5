/*
 * Scrolls the main texture of the renderer's material one step per request.
 */
using UnityEngine;

public class ScrollTexture : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // 2000 is Unity's Geometry render queue.
        this.renderer.material.renderQueue = 2000;
	}
	
	// Update is called once per frame
	void Update () {
        // needChange is one-shot: each time it is set to true, the offset advances by scrollSpeed
        // once, in the next Update, and then the flag clears.
        if(needChange){
            needChange = false;
            //负数滚动方向相反
            offsetX += scrollSpeed.x;
            offsetY += scrollSpeed.y;
            this.renderer.material.SetTextureOffset("_MainTex", new Vector2(offsetX,offsetY));
        }
	}
    
    //修改材质偏移
    public bool needChange = false;
    
    public Vector2 scrollSpeed = Vector2.zero;
    float offsetX = 0;
    float offsetY = 0;
    
    /// <summary>
    /// Stops pending scrolling and puts the texture offset back at the origin.
    /// </summary>
    public void clear(){
        needChange = false;
        scrollSpeed = Vector2.zero;
        offsetX = 0;
        offsetY = 0;
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0,0));
    }
}

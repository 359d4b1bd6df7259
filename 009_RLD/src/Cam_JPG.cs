/*
 * Renders a camera into its target texture on request and keeps the pixels in a reused Texture2D
 * plus a JPG-encoded copy. It can also draw that texture with a frame on screen through OnGUI.
 * Cam_Render and OnGUI both hold jpg_Lock, so drawing never sees a texture that is only partly
 * updated. Being public, the lock can also be taken by other code. Unless bHasShadow is set, the
 * render hooks switch shadows off for this camera's render and back on afterwards.
 */
using UnityEngine;

public class Cam_JPG : MonoBehaviour {
	
	public bool bHasShadow = false;
	
	public Light gSun;
	LightShadows MylightShadows;
	
	private float storedShadowDistance;
	public Camera curCamera;
	Texture2D CamImg;
	
	public object jpg_Lock = new object();
	
	private byte[] jpg_data;
	
	private Rect showRect = new Rect(0, 0, 64, 64);
	private bool bShowJPG = false;
	public Texture Cam_Frame;
	
	void OnPreRender()
	{		
		if(bHasShadow)return;
		
		//Obtain the current shadow settings and store them
		if(gSun != null) 
		{
			MylightShadows = gSun.shadows;
			gSun.shadows = LightShadows.None;
		}
			
		//If the shadow distance is non-zero then store it
		storedShadowDistance = QualitySettings.shadowDistance;
		QualitySettings.shadowDistance = 0f;

	}
	
	void OnPostRender()
	{
		if(bHasShadow)return;
		
		//If the directional light exists then restore the shadows
		if(gSun != null) 
		{
			gSun.shadows = MylightShadows;
		}
		
		//Restore the shadow distance
		QualitySettings.shadowDistance = storedShadowDistance;
	}
	

	public byte[] Get_JPGData()
	{
		// Returns the array from the latest Cam_Render, or null before the first one.
		return jpg_data;
	}
	
	public void SetShowRect(Rect rect)
	{
		showRect = rect;
	}
	
	public void SetShowJPG(bool val)
	{
		bShowJPG = val;
	}
	
	
	/// <summary>
	/// The texture is created once, sized from the first target texture seen. Encoding happens
	/// inside the lock, so jpg_data always matches the texture that OnGUI draws.
	/// </summary>
	public void Cam_Render()
	{
		Camera camera = curCamera;
		if(camera == null)return;
				
		lock(jpg_Lock)
		{
			RenderTexture temp = RenderTexture.active;
			RenderTexture.active = camera.targetTexture;
				
			camera.Render();
			
			if(CamImg == null)
			{
				int texImgW = camera.targetTexture.width;
				int texImgH = camera.targetTexture.height;
				CamImg = new Texture2D((int)texImgW, (int)texImgH);
			}
		
			CamImg.ReadPixels(new Rect(0, 0, (int)camera.targetTexture.width, (int)camera.targetTexture.height), 0, 0);
			CamImg.Apply();  
		
			RenderTexture.active = temp;

			//stores the image data in JPG format in a byte array
			jpg_data = CamImg.EncodeToJPG();
		
		}//lock
		
	}
	
	/// <summary>
	/// Draws Cam_Frame as four 5-pixel strips just outside rect. For (10, 10, 64, 64), the top
	/// strip is (5, 5, 74, 5) and the right one (74, 10, 5, 64).
	/// </summary>
	void DrawRect(Rect rect)
	{
		if(Cam_Frame == null)return;
		
        float scaleW = Screen.width / 160f;
        float scaleH = Screen.height / 120f;
        
		float x1 = rect.xMin;
		float x2 = rect.xMax;
		float y1 = rect.yMin;
		float y2 = rect.yMax;
		float w = rect.width;
		float h = rect.height;
		
        int boder_thickness = 5;
		
		Rect rt = new Rect(x1-boder_thickness, y1-boder_thickness, w+2*boder_thickness, boder_thickness);
		Rect rb = new Rect(x1-boder_thickness, y2, w+2*boder_thickness, boder_thickness);
		Rect rl = new Rect(x1-boder_thickness, y1, boder_thickness, h);
		Rect rr = new Rect(x2, y1, boder_thickness, h);
		GUI.DrawTexture(rt, Cam_Frame);
		GUI.DrawTexture(rb, Cam_Frame);
		GUI.DrawTexture(rl, Cam_Frame);
		GUI.DrawTexture(rr, Cam_Frame);
		
		
    }
	
    void OnGUI()
    {
		
		lock(jpg_Lock)
		{
			// Nothing is drawn until SetShowJPG(true). showRect defaults to a 64 by 64 square at
			// the origin.
			if(bShowJPG)
			{
				GUI.depth = 3;
		        GUI.DrawTexture(showRect, CamImg);
				
				DrawRect(showRect);

			}
		}
		
			
    }


}

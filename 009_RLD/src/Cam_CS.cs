/*
 * Renders a camera into its target texture on demand and turns the image into nine colour
 * readings. Each reading is the average of five pixels around a fixed point. Get_CS_Reading drives
 * UpdateCS. UpdateCS blacks out ambient light and, when the GOManager's factor is positive, raises
 * metallic, smoothness and sun intensity. It then renders, copies the pixels into a reused
 * Texture2D and restores what it changed. OnPreRender and OnPostRender wrap each render of the
 * attached camera, switching sun shadows and the quality shadow distance off and back.
 */
using UnityEngine;

public class Cam_CS : MonoBehaviour {
	
	public Light gSun;
	LightShadows MylightShadows;
	
	private float storedShadowDistance;
	public Camera curCamera;
	Texture2D CamImg;
	BRASAREL_GOManager brasarelGOManager;
	Light SunLight;
	
	Color[] sensorReading = new Color[9];
	
	/// <summary>
	/// Unity calls this before the camera this component sits on renders.
	/// QualitySettings.shadowDistance is global, so the values saved here must be put back by
	/// OnPostRender.
	/// </summary>
	void OnPreRender()
	{		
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
		//If the directional light exists then restore the shadows
		if(gSun != null) 
		{
			gSun.shadows = MylightShadows;
		}
		
		//Restore the shadow distance
		QualitySettings.shadowDistance = storedShadowDistance;
	}
	

	/// <summary>
	/// Returns the field array itself, so the caller sees its contents overwritten by the next
	/// call.
	/// </summary>
	public Color[] Get_CS_Reading(int AppID)
	{
		UpdateCS(curCamera, AppID);
		return sensorReading;
	}
	
    void SetSpecularHighlight(bool bOn)
    {
		if(brasarelGOManager == null)
		{
			GameObject GOManager = GameObject.Find("GOManager");
			brasarelGOManager = GOManager.GetComponent<BRASAREL_GOManager>();
		}
		
		if(brasarelGOManager == null)return;
		
		brasarelGOManager.SetSpecularHighlight(bOn);
    }
	
    void SetMetalicValue(float val)
    {
		if(brasarelGOManager == null)return;		
		brasarelGOManager.SetMetalicValue(val);
    }
	
    void SetSmoothnessValue(float val)
    {
		if(brasarelGOManager == null)return;		
		brasarelGOManager.SetSmoothnessValue(val);
    }
	
	
	void UpdateCS(Camera camera, int AppID)
	{
		// ReadPixels copies from RenderTexture.active, so the target must stay active until after
		// the copy; the previous active texture is restored further down.
		RenderTexture temp = RenderTexture.active;
		RenderTexture.active = camera.targetTexture;
			
		Color curAmbientLight = RenderSettings.ambientLight;
		RenderSettings.ambientLight = new Color(0f, 0f, 0f);

		float storedInt = 1f;
		float fCSVal = 0f;
		if(brasarelGOManager != null)
		{
			fCSVal = brasarelGOManager.GetCSFator();
		}
		// With a factor of 0.4, metallic becomes 0.4, smoothness 0.5 - 0.2 = 0.3 and sun intensity
		// 1 + 0.308 = 1.308. All three are reset once the pixels are copied.
		if(fCSVal > 0f)
		{
			SetMetalicValue(fCSVal);
			SetSmoothnessValue(0.5f - fCSVal * 0.5f);

			
			if(SunLight == null && gSun != null)
			{
				SunLight = gSun.GetComponent<Light>();
			}
			if(SunLight != null)
			{
				storedInt = SunLight.intensity;
				SunLight.intensity = 1f + 0.77f * fCSVal;
			}

		}
		
		
		camera.Render();
		
		// Created once, with the size of the first target texture seen.
		if(CamImg == null)
		{
			int texImgW = camera.targetTexture.width;
			int texImgH = camera.targetTexture.height;
			CamImg = new Texture2D((int)texImgW, (int)texImgH);
		}
		
		CamImg.ReadPixels(new Rect(0, 0, (int)camera.targetTexture.width, (int)camera.targetTexture.height), 0, 0);
		CamImg.Apply();  
		
		RenderTexture.active = temp;
		RenderSettings.ambientLight = curAmbientLight;
		
		// Restores fixed values of metallic 0 and smoothness 0.5, not values read before the
		// change.
		if(fCSVal > 0f)
		{
			SetMetalicValue(0f);
			SetSmoothnessValue(0.5f);

			if(SunLight != null)
			SunLight.intensity = storedInt;
		}
		
		Vector2Int[] SensorPos = {new Vector2Int(18,  106),
                              new Vector2Int(142, 106),
                              new Vector2Int(30 , 132),
                              new Vector2Int(52 , 132),
                              new Vector2Int(67 , 132),
                              new Vector2Int(80 , 132),
                              new Vector2Int(93 , 132),
                              new Vector2Int(108, 132),
                              new Vector2Int(130, 132)
                             };  
		
		if(AppID >=2000 && AppID < 3000)
		{
			//It is balance robot
			SensorPos[0] = new Vector2Int(40 , 110);
			SensorPos[1] = new Vector2Int(120, 110);			
			
		}


		// For the first point (18, 106) the samples are (18,106), (18,104), (18,108), (16,106) and
		// (20,106), averaged per channel. The three-argument Color sets alpha to 1.
		for (int i=0; i<9; i++)
		{
	
			Color c1 = CamImg.GetPixel(SensorPos[i].x, SensorPos[i].y);
			Color c2 = CamImg.GetPixel(SensorPos[i].x, SensorPos[i].y-2);
			Color c3 = CamImg.GetPixel(SensorPos[i].x, SensorPos[i].y+2);
			Color c4 = CamImg.GetPixel(SensorPos[i].x-2, SensorPos[i].y);
			Color c5 = CamImg.GetPixel(SensorPos[i].x+2, SensorPos[i].y);
			
			float r = (c1.r + c2.r + c3.r + c4.r + c5.r)/5f;
			float g = (c1.g + c2.g + c3.g + c4.g + c5.g)/5f;
			float b = (c1.b + c2.b + c3.b + c4.b + c5.b)/5f;
			sensorReading[i] = new Color(r, g, b);
			
			
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void Start () {
		if(brasarelGOManager == null)
		{
			GameObject GOManager = GameObject.Find("GOManager");
			brasarelGOManager = GOManager.GetComponent<BRASAREL_GOManager>();
		}
		for (int i=0; i<8; i++)
		{
			sensorReading[i] = new Vector4(128, 128, 128, 128);
		}
	}
	
}

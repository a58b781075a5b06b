using UnityEngine;
using System.IO;

[RequireComponent(typeof(GUIText))]
/// <summary>
/// Debug script.
/// </summary>
public class DebugScript : MonoBehaviour {

	public GameObject preso;
	
	private int fpsAccumulator = 0;
	private float fpsNextPeriod = 0;
	private int currentFps;
	private float fpsMeasurePeriod = 0.5f;
	private string fpsFormat = "FPS: {0}\n";
	private string timeScaleFormat = "TS: {0:N2}\n";
	
	public string folder = "C:/ScreenshotFolder";
	
	void Start () {
		
		guiText.text = string.Empty;
		
		fpsNextPeriod = Time.realtimeSinceStartup+fpsMeasurePeriod;
		
		if (DecafManager.captureDebug) {
			// A fixed 30 fps capture rate makes the game time advance evenly between frames, so
			// every screenshot is one frame step apart.
			Time.captureFramerate = 30;
			Directory.CreateDirectory(folder);
		}
		
	}
	
	void Update () {
		
		if (DecafManager.showDebug) {
			fpsAccumulator++;
			
			if (Time.realtimeSinceStartup > fpsNextPeriod) {
				// Frames are counted over 0.5 s of real time, so 30 frames in a period report 60
				// FPS.
				currentFps = (int)(fpsAccumulator / fpsMeasurePeriod);
				fpsAccumulator = 0;
				// The next period is advanced by a fixed step rather than reset to now, so the
				// periods do not drift; once a whole period behind (a stall, or the display switched
				// on late), it starts again from now.
				fpsNextPeriod += fpsMeasurePeriod;
				if (fpsNextPeriod < Time.realtimeSinceStartup) { fpsNextPeriod = Time.realtimeSinceStartup+fpsMeasurePeriod; }
				
				guiText.text = string.Format(fpsFormat,currentFps) + string.Format(timeScaleFormat,Time.timeScale);
			}
		}
		
		if (DecafManager.captureDebug) {
			// Each file is named by frame number, zero-padded to four digits, for example "0042
			// shot.png".
			string name = string.Format("{0}/{1:D04} shot.png", folder, Time.frameCount );
            Application.CaptureScreenshot(name);
		}
		
	}
	
}

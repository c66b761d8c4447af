/*
 * Renders a dedicated camera, centred on the player unit, into an off-screen texture sized from
 * the screen, then shows the pixels as a sprite on an Image. Manual shots also write a PNG to
 * persistent storage. TakeHiResShot sets the size and starts the capture coroutine.
 * ClickShareScreen runs TakeBigPicNow, which takes a manual shot and hands the saved file to an
 * Android share intent. The capture camera stays disabled except around its single Render call,
 * and once a manual shot has been taken, no further capture runs.
 */
using System.Collections;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
public class HiResScreenShots : MonoBehaviour
{
	public Camera cameraToCapture;

	public Text distanceText;

	private float resWidth;

	private float resHeight;

	public Sprite screen;

	public GameObject myScreenShot;

	private string destination;

	public Diffusion diffusion;

	private RenderTexture rt;

	private Texture2D screenShot;

	private Sprite newscreen;

	/// <summary>
	/// Set only after a manual shot is saved. Once it is true, takingScreen skips all its work, so
	/// later calls keep the existing sprite and file.
	/// </summary>
	private bool has_clicked_once_already_so_dont_retake_image_again;

	private void Start()
	{
		cameraToCapture.enabled = false;
		cameraToCapture.gameObject.SetActive(false);
		diffusion.eventReceiver = gameObject;
	}

	/// <summary>
	/// res multiplies the current screen size: 1920x1080 with res 2 gives a 3840x2160 capture. The
	/// floats are cast to int where they are used.
	/// </summary>
	public void TakeHiResShot(float res, bool automated)
	{
		resWidth = Screen.width * res;
		resHeight = Screen.height * res;
		StartCoroutine(takingScreen(automated));
	}

	private IEnumerator takingScreen(bool automated)
	{
		if (!has_clicked_once_already_so_dont_retake_image_again)
		{
			GetComponent<Screenshot_Script>().screenshot_overlay.color = GetComponent<Screenshot_Script>().overlay.color;
			GetComponent<Screenshot_Script>().screenshot_overlay.material = GetComponent<Screenshot_Script>().overlay.material;
			if (!automated)
			{
				GetComponent<Screenshot_Script>().enabled = true;
			}
			// Resumes after the current frame has rendered, before the label and camera are set up
			// for the capture.
			yield return new WaitForEndOfFrame();
			string to_show_meters_or_not_to_show = "m";
			// Label is unit x plus the offset, formatted with group separators and no decimals,
			// e.g. 1234.6 becomes 1,235m in a culture using commas.
			distanceText.text = (GameInfoController.control.unit.transform.position.x + GameInfoController.control.distanceOffsetter90000).ToString("n0") + to_show_meters_or_not_to_show;
			cameraToCapture.transform.position = new Vector3(GameInfoController.control.unit.gameObject.transform.position.x, GameInfoController.control.unit.gameObject.transform.position.y, -10f);
			// Clamps the capture camera so its y is never below 1.24.
			if (cameraToCapture.transform.position.y < 1.24)
			{
				cameraToCapture.transform.position = new Vector3(cameraToCapture.transform.position.x, 1.24f, -10f);
			}
			cameraToCapture.enabled = true;
			cameraToCapture.gameObject.SetActive(true);
			distanceText.transform.position = new Vector2(distanceText.transform.position.x - 1f, distanceText.transform.position.y);
			distanceText.transform.position = new Vector2(distanceText.transform.position.x + 1f, distanceText.transform.position.y);
			rt = new RenderTexture((int)resWidth, (int)resHeight, 24);
			cameraToCapture.targetTexture = rt;
			// The previous capture is no longer shown once this one replaces it.
			if (screenShot != null)
			{
				Destroy(screenShot);
				Destroy(newscreen);
			}
			screenShot = new Texture2D((int)resWidth, (int)resHeight, TextureFormat.RGB24, false);
			// Render draws into rt. ReadPixels copies from whichever RenderTexture is active, so
			// rt must be made active before reading.
			cameraToCapture.Render();
			RenderTexture.active = rt;
			screenShot.ReadPixels(new Rect(0f, 0f, (int)resWidth, (int)resHeight), 0, 0);
			screenShot.Apply();
			newscreen = Sprite.Create(screenShot, new Rect(0f, 0f, (int)resWidth, (int)resHeight), new Vector2(0f, 0f));
			// Unhooking the camera and clearing the active target before Destroy(rt) leaves
			// nothing pointing at the freed texture.
			cameraToCapture.targetTexture = null;
			RenderTexture.active = null;
			Destroy(rt);
			cameraToCapture.enabled = false;
			cameraToCapture.gameObject.SetActive(false);
			myScreenShot.GetComponent<Image>().sprite = newscreen;
			if (!automated)
			{
				byte[] bytes = screenShot.EncodeToPNG();
				// destination is assigned only here, so TakeBigPicNow shares the path of the last
				// manual save.
				destination = Path.Combine(Application.persistentDataPath, "SUPER_TOSS_THE_TURTLE.png");
				File.WriteAllBytes(destination, bytes);
				Debug.Log(string.Format("Took screenshot to: {0}", destination));
				has_clicked_once_already_so_dont_retake_image_again = true;
			}
		}
	}

	public void ClickShareScreen()
	{
		StartCoroutine(TakeBigPicNow());
	}

	public IEnumerator TakeBigPicNow()
	{
		TakeHiResShot(1f, false);
		// The two frame waits let the capture coroutine, itself paused on WaitForEndOfFrame,
		// finish writing the file before the intent is built.
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		intentObject.Call<AndroidJavaObject>("setAction", new object[1] { intentClass.GetStatic<string>("ACTION_SEND") });
		AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
		AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", new object[1] { "file://" + destination });
		intentObject.Call<AndroidJavaObject>("putExtra", new object[2]
		{
			intentClass.GetStatic<string>("EXTRA_STREAM"),
			uriObject
		});
		intentObject.Call<AndroidJavaObject>("setType", new object[1] { "image/png" });
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("startActivity", new object[1] { intentObject });
	}
}

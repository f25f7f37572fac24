/*
 * Each enable shows a random texture, and a click opens the link at that same index, so links must
 * pair with textures by position.
 */
using UnityEngine;

public class OtherGamesButton : MonoBehaviour {
	public UITexture adTexture;
	public Texture[] otherGamesTextures;
	public string[] otherGameslinks;
	private int rand;

	void OnEnable () {
		rand = Random.Range(0, otherGamesTextures.Length);
		adTexture.mainTexture = otherGamesTextures[rand];
	}

	void OnClick () {
		Application.OpenURL(otherGameslinks[rand]);
	}
}

/*
 * Stretches this object's sprite horizontally at startup so its width matches the visible world
 * width of the main orthographic camera.
 */
using UnityEngine;

public class HeaderScale : MonoBehaviour {

	public HeaderScale() {}

	void Start () {
        Resize();
	}

	void Update () {
	}
    void Resize() {
		
		SpriteRenderer sprite= GetComponent< SpriteRenderer >( );
        
		if( sprite == null) { return; }
    
        transform.localScale = new Vector3( 1f, 1f, 1f );
        
        float width = sprite.sprite.bounds.size.x;
        float height = sprite.sprite.bounds.size.y;
        
        float worldScreenHeight = Camera.main.orthographicSize * 2f;
        // For example, orthographicSize 5 gives a height of 10, and a 1080x1920 screen gives 10 /
        // 1920 * 1080 = 5.625, so a sprite 2.5 wide gets an x scale of 2.25.
        float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
        
        Vector3 newVector = transform.localScale;
        newVector.x = worldScreenWidth / width;
        transform.localScale = newVector;
    }
}

/*
 * Pages a wide panel in 800-unit steps by horizontal swipe, like PanelMove, but always starts on
 * the first page because Start restores no saved level.
 */
using UnityEngine;

public class Panel_Level_Move : MonoBehaviour {

	public RectTransform Panel;
	
	int counter;
	int maxMove;
	Vector3 start_position_touch;
	Vector3 end_position_touch;
	
	float speed = 5f;
	
	// Use this for initialization
	void Start () {
		maxMove =(int) Panel.rect.width / 800;
	}
	
	// Update is called once per frame
	void Update () {
		// Lerping by 5 * deltaTime moves the panel about 8 percent of the remaining distance per
		// frame at 60 fps, so it eases in without overshooting.
		Panel.anchoredPosition = Vector2.Lerp (Panel.anchoredPosition, new Vector2(-counter * 800,0), speed*Time.deltaTime);
		
		
		if (Input.GetMouseButtonDown(0)) {
			start_position_touch = Input.mousePosition;
			end_position_touch = Input.mousePosition;
		}
		if (Input.GetMouseButtonUp(0)) {
			end_position_touch = Input.mousePosition;
		}
		
		
		start_position_touch.y = 0;
		end_position_touch.y = 0;
		
		if (Vector3.Distance(start_position_touch,end_position_touch) > 30) {
			if (start_position_touch.x > end_position_touch.x) {
				MoveRight();
			}else{
				MoveLeft();
			}
			start_position_touch = Vector3.zero;
			end_position_touch = Vector3.zero;
		}
	}
	
	/// <summary>
	/// The counter is clamped to the range 0 to maxMove - 1 in both directions.
	/// </summary>
	public void MoveRight(){
		counter ++;
		if (counter > maxMove-1) {
			counter = maxMove-1;
		}
	}
	public void MoveLeft(){
		counter --;
		if (counter < 0) {
			counter = 0;
		}
	}
}

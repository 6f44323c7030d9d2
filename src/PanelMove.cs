/*
 * Pages a wide panel in 800-unit steps through swipes or calls to MoveRight and MoveLeft, and on
 * start opens the page of the last active level. A counter holds the current page, and Update
 * eases the panel toward -counter * 800 each frame, so a move only has to change the counter.
 */
using UnityEngine;

public class PanelMove : MonoBehaviour {

	public RectTransform Panel;

	int counter;
	int maxMove;
	Vector3 start_position_touch;
	Vector3 end_position_touch;
	
	float speed = 5f;
	
	void Start () {
		// The cast applies to the width before integer division, so a 4000-wide panel gives 5
		// pages and a counter range of 0 to 4.
		maxMove =(int) Panel.rect.width / 800;

        if (menu_chouser_level_scroll.aktivan_level == "LEVEL 1" || menu_chouser_level_scroll.aktivan_level == "LEVEL 2" || menu_chouser_level_scroll.aktivan_level == string.Empty)
        {
            Panel.anchoredPosition = new Vector2(0, 0);
        }

        if (menu_chouser_level_scroll.aktivan_level == "LEVEL 3" || menu_chouser_level_scroll.aktivan_level == "LEVEL 4")
        {
            // Each call advances one page of two levels. The counter changes at once, and the
            // panel then glides to the new page in Update instead of jumping.
            MoveRight();
        }
        if (menu_chouser_level_scroll.aktivan_level == "LEVEL 5" || menu_chouser_level_scroll.aktivan_level == "LEVEL 6")
        {
            MoveRight();
            MoveRight();
        }
        if (menu_chouser_level_scroll.aktivan_level == "LEVEL 7" || menu_chouser_level_scroll.aktivan_level == "LEVEL 8")
        {
           MoveRight();
           MoveRight();
           MoveRight();
        }
        if (menu_chouser_level_scroll.aktivan_level == "LEVEL 9" || menu_chouser_level_scroll.aktivan_level == "LEVEL 10")
        {
            MoveRight();
            MoveRight();
            MoveRight();
            MoveRight();
        }

    }
	
	
	void Update () {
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
		
		// A press starts with both points equal, so only a release at least 30 units sideways
		// counts, and dragging left moves to the next page. Zeroing both points stops the same
		// swipe from firing again on the next frame.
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

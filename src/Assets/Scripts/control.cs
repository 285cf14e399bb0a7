/*
 * Runs a timed aiming game in which the player turns this object with the arrow keys and scores by
 * pointing at whichever of nine cubes wears the `selected` material. `Update` drives everything:
 * it applies rotation through `controller`, runs a 30-second countdown once Space is pressed, and
 * casts a ray along `AimTarget`'s forward axis each frame. When the ray hits an object whose
 * material colour matches `selected`, `SelectCube` moves the highlight to a random cube and the
 * score rises by 5. `Start` resets the score, timer, texts and highlight, and `Update` calls it
 * again when time runs out. `resetCubes` and `SelectCube` share the rule that at most one cube
 * carries `selected` while the rest carry `nolected`.
 */
using UnityEngine;


public class control : MonoBehaviour
{
    public GameObject AimTarget;
    /// <summary>
    /// The highlight material; `Update` detects a target by comparing a hit renderer's material
    /// colour with this material's colour, so `nolected` needs a different colour or every cube
    /// would count as a hit.
    /// </summary>
    public Material selected;
    public Material nolected;
    /// <summary>
    /// The nine cubes must each have a Renderer, since every highlight method fetches one from them
    /// without checking.
    /// </summary>
    public GameObject cube1;
    public GameObject cube2;
    public GameObject cube3;
    public GameObject cube4;
    public GameObject cube5;
    public GameObject cube6;
    public GameObject cube7;
    public GameObject cube8;
    public GameObject cube9;
    public UnityEngine.UI.Text TimeText;
    public UnityEngine.UI.Text ScoreText;
    public UnityEngine.UI.Text LogoText;

    

	/// <summary>
	/// Goes up in steps of 5 per hit and is shown with no decimals.
	/// </summary>
	float score;
	/// <summary>
	/// Seconds left in a round; the value 30 doubles as the idle flag, because `Update` only counts
	/// down while Space is held or this has dropped below 30.
	/// </summary>
	float timenum = 30;
	/// <summary>
	/// Turns the object at 25 degrees per second about its own axes, scaled by frame time so the
	/// speed does not depend on frame rate.
	/// </summary>
	private void controller()
    {
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            transform.Rotate(0, -25 * Time.deltaTime, 0, Space.Self);
        }

        if (Input.GetKey(KeyCode.RightArrow))
        {
            transform.Rotate(0, 25 * Time.deltaTime, 0, Space.Self);
        }

        if (Input.GetKey(KeyCode.UpArrow))
        {
            transform.Rotate(-25 * Time.deltaTime, 0, 0, Space.Self);
        }

        if (Input.GetKey(KeyCode.DownArrow))
        {
            transform.Rotate(25 * Time.deltaTime, 0, 0, Space.Self);
        }




		// Combining local pitch and yaw turns makes roll build up over time, so the z Euler angle
		// is forced back to 0 after each frame's input to keep the view level.
		if (transform.localEulerAngles.z != 0)
        {
			float x = transform.localEulerAngles.x ;
			float y = transform.localEulerAngles.y;
            transform.localEulerAngles = new Vector3(x,y,0);

        }
    }

	/// <summary>
	/// Highlights the cube the aim ray hits, chosen by collider name, and clears every cube when
	/// the ray hits anything else; a miss changes nothing.
	/// </summary>
	void ShootRayA()
    {
		// The ray starts at this object's position but points along `AimTarget`'s forward axis, so
		// aiming follows wherever that object faces.
		Ray ray = new Ray(transform.position, AimTarget.transform.forward);
		RaycastHit hitInfo;
        //一个射线的最远距离，
        if (Physics.Raycast(ray, out hitInfo, Mathf.Infinity))
        {

            Debug.Log("碰撞对象: " + hitInfo.collider.name); //打印射中目标的名字


            //可视化射线
            Debug.DrawLine(ray.origin, hitInfo.point, Color.red);

			// Each case repeats the logic of `SelectCube` for the cube whose collider is named
			// "Cube1" to "Cube9".
			switch (hitInfo.collider.name)
			{
				case "Cube1":
                    cube1.transform.GetComponent<Renderer>().material = selected;
                    cube2.transform.GetComponent<Renderer>().material = nolected;
                    cube3.transform.GetComponent<Renderer>().material = nolected;
                    cube4.transform.GetComponent<Renderer>().material = nolected;
                    cube5.transform.GetComponent<Renderer>().material = nolected;
                    cube6.transform.GetComponent<Renderer>().material = nolected;
                    cube7.transform.GetComponent<Renderer>().material = nolected;
                    cube8.transform.GetComponent<Renderer>().material = nolected;
                    cube9.transform.GetComponent<Renderer>().material = nolected;
                    break;

				case "Cube2":
					cube1.transform.GetComponent<Renderer>().material = nolected;
					cube2.transform.GetComponent<Renderer>().material = selected;
					cube3.transform.GetComponent<Renderer>().material = nolected;
					cube4.transform.GetComponent<Renderer>().material = nolected;
					cube5.transform.GetComponent<Renderer>().material = nolected;
					cube6.transform.GetComponent<Renderer>().material = nolected;
					cube7.transform.GetComponent<Renderer>().material = nolected;
					cube8.transform.GetComponent<Renderer>().material = nolected;
					cube9.transform.GetComponent<Renderer>().material = nolected;
					break;

				case "Cube3":
					cube1.transform.GetComponent<Renderer>().material = nolected;
					cube2.transform.GetComponent<Renderer>().material = nolected;
					cube3.transform.GetComponent<Renderer>().material = selected;
					cube4.transform.GetComponent<Renderer>().material = nolected;
					cube5.transform.GetComponent<Renderer>().material = nolected;
					cube6.transform.GetComponent<Renderer>().material = nolected;
					cube7.transform.GetComponent<Renderer>().material = nolected;
					cube8.transform.GetComponent<Renderer>().material = nolected;
					cube9.transform.GetComponent<Renderer>().material = nolected;
					break;

				case "Cube4":
					cube1.transform.GetComponent<Renderer>().material = nolected;
					cube2.transform.GetComponent<Renderer>().material = nolected;
					cube3.transform.GetComponent<Renderer>().material = nolected;
					cube4.transform.GetComponent<Renderer>().material = selected;
					cube5.transform.GetComponent<Renderer>().material = nolected;
					cube6.transform.GetComponent<Renderer>().material = nolected;
					cube7.transform.GetComponent<Renderer>().material = nolected;
					cube8.transform.GetComponent<Renderer>().material = nolected;
					cube9.transform.GetComponent<Renderer>().material = nolected;
					break;

				case "Cube5":
					cube1.transform.GetComponent<Renderer>().material = nolected;
					cube2.transform.GetComponent<Renderer>().material = nolected;
					cube3.transform.GetComponent<Renderer>().material = nolected;
					cube4.transform.GetComponent<Renderer>().material = nolected;
					cube5.transform.GetComponent<Renderer>().material = selected;
					cube6.transform.GetComponent<Renderer>().material = nolected;
					cube7.transform.GetComponent<Renderer>().material = nolected;
					cube8.transform.GetComponent<Renderer>().material = nolected;
					cube9.transform.GetComponent<Renderer>().material = nolected;
					break;

				case "Cube6":
					cube1.transform.GetComponent<Renderer>().material = nolected;
					cube2.transform.GetComponent<Renderer>().material = nolected;
					cube3.transform.GetComponent<Renderer>().material = nolected;
					cube4.transform.GetComponent<Renderer>().material = nolected;
					cube5.transform.GetComponent<Renderer>().material = nolected;
					cube6.transform.GetComponent<Renderer>().material = selected;
					cube7.transform.GetComponent<Renderer>().material = nolected;
					cube8.transform.GetComponent<Renderer>().material = nolected;
					cube9.transform.GetComponent<Renderer>().material = nolected;
					break;

				case "Cube7":
					cube1.transform.GetComponent<Renderer>().material = nolected;
					cube2.transform.GetComponent<Renderer>().material = nolected;
					cube3.transform.GetComponent<Renderer>().material = nolected;
					cube4.transform.GetComponent<Renderer>().material = nolected;
					cube5.transform.GetComponent<Renderer>().material = nolected;
					cube6.transform.GetComponent<Renderer>().material = nolected;
					cube7.transform.GetComponent<Renderer>().material = selected;
					cube8.transform.GetComponent<Renderer>().material = nolected;
					cube9.transform.GetComponent<Renderer>().material = nolected;
					break;

				case "Cube8":
					cube1.transform.GetComponent<Renderer>().material = nolected;
					cube2.transform.GetComponent<Renderer>().material = nolected;
					cube3.transform.GetComponent<Renderer>().material = nolected;
					cube4.transform.GetComponent<Renderer>().material = nolected;
					cube5.transform.GetComponent<Renderer>().material = nolected;
					cube6.transform.GetComponent<Renderer>().material = nolected;
					cube7.transform.GetComponent<Renderer>().material = nolected;
					cube8.transform.GetComponent<Renderer>().material = selected;
					cube9.transform.GetComponent<Renderer>().material = nolected;
					break;

				case "Cube9":
					cube1.transform.GetComponent<Renderer>().material = nolected;
					cube2.transform.GetComponent<Renderer>().material = nolected;
					cube3.transform.GetComponent<Renderer>().material = nolected;
					cube4.transform.GetComponent<Renderer>().material = nolected;
					cube5.transform.GetComponent<Renderer>().material = nolected;
					cube6.transform.GetComponent<Renderer>().material = nolected;
					cube7.transform.GetComponent<Renderer>().material = nolected;
					cube8.transform.GetComponent<Renderer>().material = nolected;
					cube9.transform.GetComponent<Renderer>().material = selected;
					break;

				// Any other named object clears all highlights, giving the same result as
				// `resetCubes`.
				default:
                    cube1.transform.GetComponent<Renderer>().material = nolected;
                    cube2.transform.GetComponent<Renderer>().material = nolected;
                    cube3.transform.GetComponent<Renderer>().material = nolected;
                    cube4.transform.GetComponent<Renderer>().material = nolected;
                    cube5.transform.GetComponent<Renderer>().material = nolected;
                    cube6.transform.GetComponent<Renderer>().material = nolected;
                    cube7.transform.GetComponent<Renderer>().material = nolected;
                    cube8.transform.GetComponent<Renderer>().material = nolected;
                    cube9.transform.GetComponent<Renderer>().material = nolected;
                    break;


			}
        }

    }
    /// <summary>
    /// Gives all nine cubes the `nolected` material so that a later assignment of `selected` leaves
    /// exactly one cube highlighted.
    /// </summary>
    void resetCubes()
    {
        cube1.transform.GetComponent<Renderer>().material = nolected;
        cube2.transform.GetComponent<Renderer>().material = nolected;
        cube3.transform.GetComponent<Renderer>().material = nolected;
        cube4.transform.GetComponent<Renderer>().material = nolected;
        cube5.transform.GetComponent<Renderer>().material = nolected;
        cube6.transform.GetComponent<Renderer>().material = nolected;
        cube7.transform.GetComponent<Renderer>().material = nolected;
        cube8.transform.GetComponent<Renderer>().material = nolected;
        cube9.transform.GetComponent<Renderer>().material = nolected;
    }
    /// <summary>
    /// Clears all highlights first, then highlights cube 1 to 9 by number; any other number leaves
    /// every cube cleared.
    /// </summary>
    void SelectCube(int number)
    {
        resetCubes();
        switch(number)
        {
            case 1:
                cube1.transform.GetComponent<Renderer>().material = selected;
                break;
            case 2:
                cube2.transform.GetComponent<Renderer>().material = selected;
                break;
            case 3:
                cube3.transform.GetComponent<Renderer>().material = selected;
                break;
            case 4:
                cube4.transform.GetComponent<Renderer>().material = selected;
                break;
            case 5:
                cube5.transform.GetComponent<Renderer>().material = selected;
                break;
            case 6:
                cube6.transform.GetComponent<Renderer>().material = selected;
                break;
            case 7:
                cube7.transform.GetComponent<Renderer>().material = selected;
                break;
            case 8:
                cube8.transform.GetComponent<Renderer>().material = selected;
                break;
            case 9:
                cube9.transform.GetComponent<Renderer>().material = selected;
                break;
            default:
				break;

        }
    }
    /// <summary>
    /// Unity calls this once at load, and `Update` calls it again when the timer reaches zero, so
    /// it also serves as the round reset.
    /// </summary>
    void Start()
    {
        LogoText.text = "Press Space to Start";
		ScoreText.text = 0+"";
		TimeText.text = 30 + "";
        timenum = 30;
        score = 0;
        // The integer overload of `Random.Range` excludes its upper bound, so this picks 1 to 9
        // and always highlights one cube.
        SelectCube(Random.Range(1, 10));

    }

    /// <summary>
    /// Rotation input is read every frame, even before a round starts, so the player can aim while
    /// the start prompt is showing.
    /// </summary>
    void Update()
    {
		controller();
		// Space is only needed on the first frame: after one tick `timenum` is below 30 (for
		// example 30 − 0.016 = 29.984), so the countdown keeps running without the key.
		if (Input.GetKey(KeyCode.Space) || timenum<30 )
        {
            LogoText.text = "";
            timenum -= Time.deltaTime;
            // When time runs out, `Start` restores `timenum` to 30, which makes this condition
            // false on the next frame, so the game waits for Space again.
            if (timenum <= 0)
            {
                Start();
            }
            // The "0" format rounds to a whole number, so 29.984 shows as "30" and 0.4 shows as
            // "0".
            TimeText.text = timenum.ToString("0");
			Ray ray = new Ray(transform.position, AimTarget.transform.forward);
			RaycastHit hitInfo;
			//一个射线的最远距离，
			if (Physics.Raycast(ray, out hitInfo, Mathf.Infinity))
			{
				Debug.Log(hitInfo.transform.GetComponent<Renderer>().material.color==selected.color);
				Debug.Log(nolected);
				// The colours are compared rather than the materials themselves, because
				// `Renderer.material` returns a per-renderer instance that is not the same object
				// as the `selected` asset.
				if (hitInfo.transform.GetComponent<Renderer>().material.color == selected.color)
                {

                    // The new target is drawn from all nine cubes, so it can land on the cube just
                    // hit.
                    SelectCube(Random.Range(1,10));
                    score += 5;
                    ScoreText.text = score.ToString("0");
                }
				

			}
		}
    }
}

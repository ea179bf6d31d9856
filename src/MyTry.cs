/*
 * Each frame picks the player's skin from the menu selection and unlock level, shows or hides the
 * ring based on purchases, and turns device tilt into force. It reads static state from MainMenu1
 * and Pause, so other scripts must set those values. While Pause.Paused is true the tilt force is
 * skipped, but the skin and ring are still updated.
 */
using UnityEngine;

public class MyTry : MonoBehaviour {
	public Material Ninja;
	public Material Mummy;
	public Material Robot;
	public Material Zombie;
	public Material Kanoichi;
	public Material MonkeyKing;
	public Material DiscoDude;
	
	
	public  float ax;
	public float ay;
	public float az;
	
	//Rings
	public GameObject Ring;
	private Material IceRing;
	private Material RubberRing;
	
	// Use this for initialization
	void Start () {
		IceRing = Resources.Load<Material>("Ice");
		RubberRing=Resources.Load<Material>("Rubber");
	}
	
	// Update is called once per frame
	void Update () {
	
		// A skin applies only once unlocklevel reaches its threshold, for example selection 3
		// needs 21; any other case falls back to Ninja.
		if(MainMenu1.NinSelect ==2 && MainMenu1.unlocklevel >=11){
	
			renderer.material = Robot;
	
		}else if(MainMenu1.NinSelect ==3 && MainMenu1.unlocklevel >=21){
	
			renderer.material = Zombie;
		}else if(MainMenu1.NinSelect ==4 && MainMenu1.unlocklevel >=31){
		
			renderer.material = Mummy;
		}else if(MainMenu1.NinSelect ==5 && MainMenu1.unlocklevel >=41){
			
			renderer.material = Kanoichi;
		}else if(MainMenu1.NinSelect ==6 && MainMenu1.unlocklevel >=51){
		
			renderer.material = MonkeyKing;
		}
        else if (MainMenu1.NinSelect == 7 && MainMenu1.unlocklevel >= 61)
        {

            renderer.material = DiscoDude;
        }
		else{
		
			renderer.material = Ninja;
		}
		
		// Keeps the screen from dimming while the player tilts the device.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		//Ring Display
		if (MainMenu1.RingTypes == 2 && MainMenu1.BoughtDiamondsIce ==true )
					{
						
							Ring.renderer.material = IceRing;
						
					}
					else if (MainMenu1.RingTypes == 3 && MainMenu1.BoughtDiamondsRubber==true)
					{
						
							Ring.renderer.material = RubberRing;
						
					}
					else
					{
						// The ring is hidden when neither owned ring type is selected, and nothing
						// here makes it active again.
						Ring.SetActive(false);
					}
		
		
		//acceleration
		ax = Input.acceleration.x;
		ay = Input.acceleration.y;
		az = Input.acceleration.z;
		
		if(Pause.Paused == false){
		// The force is the tilt times 8, so ax = 0.5 pushes 4 along x; a reading of exactly 0.1
		// matches neither test and adds nothing.
		if (ax < 0.1f)
		{
			rigidbody.AddForce (ax*8, 0, 0);
		}
		
		if (ax > 0.1f)
		{
			rigidbody.AddForce (ax*8, 0, 0);
		}
			
		if (ay < 0.1f)
		{
			rigidbody.AddForce (0, ay*8 , 0);
		}
		
		if (ay > 0.1f)
		{
			rigidbody.AddForce (0, ay*8, 0);
		}
		}
		
		
	}
}
